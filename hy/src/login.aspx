<%@ Page language="c#" Codebehind="hy.cs" AutoEventWireup="false" Inherits="hy.login" %>
<%@ Register TagPrefix="uc1" TagName="logo_top" Src="usercontrol/logo_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="other_hf" Src="usercontrol/other_hf.ascx" %>
<%@ Register TagPrefix="uc1" TagName="login" Src="usercontrol/login.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>会员登录</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:logo_top id="logo_top1" runat="server"></uc1:logo_top>
			<uc1:other_hf id="Other_hf1" runat="server"></uc1:other_hf>
			<uc1:login id="Login1" runat="server"></uc1:login>
			<uc1:cxfoot id="Cxfoot1" runat="server"></uc1:cxfoot>
		</form>
	</body>
</HTML>
