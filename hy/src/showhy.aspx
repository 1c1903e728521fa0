<%@ Page language="c#" Codebehind="showhy.aspx.cs" AutoEventWireup="false" Inherits="hy.showhy" %>
<%@ Register TagPrefix="uc1" TagName="logo_top" Src="usercontrol/logo_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="showhy" Src="usercontrol/showhy.ascx" %>
<%@ Register TagPrefix="uc1" TagName="CategoryList" Src="usercontrol/CategoryList.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>行业浏览</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:logo_top id="logo_top1" runat="server"></uc1:logo_top>
			<uc1:showhy id="Showhy1" runat="server"></uc1:showhy>
			<uc1:CategoryList id="CategoryList1" runat="server"></uc1:CategoryList>
			<uc1:cxfoot id="Cxfoot1" runat="server"></uc1:cxfoot>
		</form>
	</body>
</HTML>
