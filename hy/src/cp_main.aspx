<%@ Page language="c#" Codebehind="cp_main.aspx.cs" AutoEventWireup="false" Inherits="hy.cp_main" %>
<%@ Register TagPrefix="uc1" TagName="logo_top" Src="usercontrol/logo_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cp_search" Src="usercontrol/cp_search.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cp" Src="usercontrol/cp.ascx" %>
<%@ Register TagPrefix="uc1" TagName="show_main_xia" Src="usercontrol/show_main_xia.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>产品信息</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:logo_top id="logo_top1" runat="server"></uc1:logo_top>
			<TABLE cellSpacing="0" cellPadding="3" width="100%" border="0">
				<TR>
					<TD><uc1:cp_search id="Cp_search1" runat="server"></uc1:cp_search></TD>
				</TR>
				<TR>
					<TD>最新产品：<uc1:cp id="Cp1" runat="server"></uc1:cp></TD>
				</TR>
				<TR>
					<TD>推荐产品：<uc1:show_main_xia id="Show_main_xia1" runat="server" type="cp"></uc1:show_main_xia></TD>
				</TR>
			</TABLE>
			<uc1:cxfoot id="Cxfoot1" runat="server"></uc1:cxfoot>
		</form>
	</body>
</HTML>
