<%@ Page language="c#" Codebehind="help.aspx.cs" AutoEventWireup="false" Inherits="hy.HelpPage" %>
<%@ Register TagPrefix="uc1" TagName="logo_top" Src="usercontrol/logo_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="other_hf" Src="usercontrol/other_hf.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>本站帮助</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:logo_top id="logo_top1" runat="server"></uc1:logo_top>
			<uc1:other_hf id="Other_hf1" runat="server"></uc1:other_hf>
			<H3>本站帮助</H3>
			<P>搜索企业：在首页的搜索框中输入关键词，或点击热门关键词，即可列出相关的企业单位；多个关键词之间用空格分开。</P>
			<P>行业浏览：点击“行业浏览”，按一级、二级、三级行业类别逐级查找，即可看到该类别下的企业单位。</P>
			<P>会员服务：注册成为会员并登录后，可以在“会员服务”中发布产品、供求、招聘和资讯信息，并修改本单位资料。</P>
			<uc1:cxfoot id="Cxfoot1" runat="server"></uc1:cxfoot>
		</form>
	</body>
</HTML>
