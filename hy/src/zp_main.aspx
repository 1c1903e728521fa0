<%@ Page language="c#" Codebehind="zp_main.aspx.cs" AutoEventWireup="false" Inherits="hy.zp_main" %>
<%@ Register TagPrefix="uc1" TagName="logo_top" Src="usercontrol/logo_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="zp_search" Src="usercontrol/zp_search.ascx" %>
<%@ Register TagPrefix="uc1" TagName="LatestZpLink" Src="usercontrol/LatestZpLink.ascx" %>
<%@ Register TagPrefix="uc1" TagName="show_main_xia" Src="usercontrol/show_main_xia.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>招聘信息</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:logo_top id="logo_top1" runat="server"></uc1:logo_top>
			<TABLE cellSpacing="0" cellPadding="3" width="100%" border="0">
				<TR>
					<TD><uc1:zp_search id="Zp_search1" runat="server"></uc1:zp_search></TD>
				</TR>
				<TR>
					<TD>最新招聘：<uc1:LatestZpLink id="zp1" runat="server"></uc1:LatestZpLink>&nbsp;<A href="hy_zp.aspx?zpall=all">更多招聘</A></TD>
				</TR>
				<TR>
					<TD>推荐招聘：<uc1:show_main_xia id="Show_main_xia1" runat="server" type="zp"></uc1:show_main_xia></TD>
				</TR>
			</TABLE>
			<uc1:cxfoot id="Cxfoot1" runat="server"></uc1:cxfoot>
		</form>
	</body>
</HTML>
