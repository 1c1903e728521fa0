<%@ Page language="c#" Codebehind="error.aspx.cs" AutoEventWireup="false" Inherits="hy.error" %>
<%@ Register TagPrefix="uc1" TagName="logo_top" Src="usercontrol/logo_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>出错了</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:logo_top id="logo_top1" runat="server"></uc1:logo_top>
			<H3>对不起，您访问的页面无法显示。</H3>
			<P>请先输入关键词或选择行业类别再进行搜索；如果您要使用会员服务，请先登录。</P>
			<P><A href="hy_main.aspx">返回首页</A> <A href="showhy.aspx">行业浏览</A> <A href="login.aspx">会员登录</A></P>
			<uc1:cxfoot id="Cxfoot1" runat="server"></uc1:cxfoot>
		</form>
	</body>
</HTML>
