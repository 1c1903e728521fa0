<%@ Page language="c#" Codebehind="fuwu_main.aspx.cs" AutoEventWireup="false" Inherits="hy.fuwu_main" %>
<%@ Register TagPrefix="uc1" TagName="logo_top" Src="usercontrol/logo_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="other_hf" Src="usercontrol/other_hf.ascx" %>
<%@ Register TagPrefix="uc1" TagName="fuwu" Src="usercontrol/fuwu.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>会员服务</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:logo_top id="Logo_top1" runat="server"></uc1:logo_top>
			<uc1:other_hf id="Other_hf1" runat="server"></uc1:other_hf>
			<uc1:fuwu id="Fuwu1" runat="server"></uc1:fuwu>
			<uc1:cxfoot id="Cxfoot1" runat="server"></uc1:cxfoot>
		</form>
	</body>
</HTML>
