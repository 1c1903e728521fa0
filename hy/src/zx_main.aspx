<%@ Page language="c#" Codebehind="zx_main.aspx.cs" AutoEventWireup="false" Inherits="hy.zx_main" %>
<%@ Register TagPrefix="uc1" TagName="logo_top" Src="usercontrol/logo_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="zx_search1" Src="usercontrol/zx_search1.ascx" %>
<%@ Register TagPrefix="uc1" TagName="zx_search" Src="usercontrol/zx_search.ascx" %>
<%@ Register TagPrefix="uc1" TagName="show_main_xia" Src="usercontrol/show_main_xia.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>资讯信息</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:logo_top id="logo_top1" runat="server"></uc1:logo_top>
			<TABLE cellSpacing="0" cellPadding="3" width="100%" border="0">
				<TR>
					<TD><uc1:zx_search1 id="Zx_search11" runat="server"></uc1:zx_search1></TD>
				</TR>
				<TR>
					<TD>热门搜索：<uc1:zx_search id="Zx_search1" runat="server"></uc1:zx_search>&nbsp;<A href="hy_zx.aspx?zxall=all">更多资讯</A></TD>
				</TR>
				<TR>
					<TD>推荐资讯：<uc1:show_main_xia id="Show_main_xia1" runat="server" type="zx"></uc1:show_main_xia></TD>
				</TR>
			</TABLE>
			<uc1:cxfoot id="Cxfoot1" runat="server"></uc1:cxfoot>
		</form>
	</body>
</HTML>
