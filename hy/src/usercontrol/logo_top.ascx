<%@ Control Language="c#" AutoEventWireup="false" Codebehind="logo_top.ascx.cs" Inherits="hy.usercontrol.logo_top" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<%@ Register TagPrefix="uc1" TagName="top_dh" Src="top_dh.ascx" %>
<TABLE cellSpacing="0" cellPadding="0" width="100%" border="0">
	<TR>
		<TD><A href="hy_main.aspx"><IMG src="images/logo.gif" alt="行业网首页" border="0"></A></TD>
		<TD align="right"><uc1:top_dh id="Top_dh1" runat="server"></uc1:top_dh></TD>
	</TR>
</TABLE>
