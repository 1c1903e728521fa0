<%@ Control Language="c#" AutoEventWireup="false" Codebehind="main_searchs.ascx.cs" Inherits="hy.main_searchs" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<TABLE cellSpacing="0" cellPadding="3" border="0">
	<TR>
		<TD>热门搜索：</TD>
		<TD><asp:LinkButton id="LinkButton1" runat="server" CausesValidation="False"></asp:LinkButton></TD>
		<TD><asp:LinkButton id="Linkbutton2" runat="server" CausesValidation="False"></asp:LinkButton></TD>
		<TD><asp:LinkButton id="Linkbutton3" runat="server" CausesValidation="False"></asp:LinkButton></TD>
		<TD><asp:LinkButton id="Linkbutton4" runat="server" CausesValidation="False"></asp:LinkButton></TD>
		<TD><asp:LinkButton id="Linkbutton5" runat="server" CausesValidation="False"></asp:LinkButton></TD>
		<TD><asp:LinkButton id="Linkbutton6" runat="server" CausesValidation="False"></asp:LinkButton></TD>
	</TR>
</TABLE>
