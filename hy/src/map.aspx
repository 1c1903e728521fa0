<%@ Page language="c#" Codebehind="map.aspx.cs" AutoEventWireup="false" Inherits="hy.SiteMapPage" %>
<%@ Register TagPrefix="uc1" TagName="logo_top" Src="usercontrol/logo_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="other_hf" Src="usercontrol/other_hf.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>网站地图</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:logo_top id="logo_top1" runat="server"></uc1:logo_top>
			<uc1:other_hf id="Other_hf1" runat="server"></uc1:other_hf>
			<H3>网站地图</H3>
			<UL>
				<LI><A href="hy_main.aspx">首页（企业搜索）</A></LI>
				<LI><A href="showhy.aspx">行业浏览</A></LI>
				<LI><A href="wz_main.aspx">企业搜索</A></LI>
				<LI><A href="hy_gjsearch.aspx">高级搜索</A></LI>
				<LI><A href="cp_main.aspx">产品信息</A></LI>
				<LI><A href="gq_main.aspx">供求信息</A></LI>
				<LI><A href="zp_main.aspx">招聘信息</A></LI>
				<LI><A href="zx_main.aspx">行业资讯</A></LI>
				<LI><A href="hy_gg.aspx">会员广告</A></LI>
				<LI><A href="user_reg.aspx">会员注册</A></LI>
				<LI><A href="login.aspx">会员登录</A></LI>
				<LI><A href="fuwu.aspx">会员服务</A></LI>
				<LI><A href="ly.aspx">留言本</A></LI>
				<LI><A href="help.aspx">本站帮助</A></LI>
				<LI><A href="bzkf.aspx">客服中心</A></LI>
				<LI><A href="cjgjhy.aspx">高级会员</A></LI>
			</UL>
			<uc1:cxfoot id="Cxfoot1" runat="server"></uc1:cxfoot>
		</form>
	</body>
</HTML>
