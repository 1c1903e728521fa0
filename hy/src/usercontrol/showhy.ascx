<%@ Control Language="c#" AutoEventWireup="false" Codebehind="showhy.ascx.cs" Inherits="hy.usercontrol.showhy" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<TABLE cellSpacing="0" cellPadding="4" border="0">
	<TR>
		<TD><asp:HyperLink id="key" runat="server">关键词搜索</asp:HyperLink></TD>
		<TD><asp:HyperLink id="hyll" runat="server">行业浏览</asp:HyperLink></TD>
	</TR>
</TABLE>
