<%@ Control Language="c#" AutoEventWireup="false" Codebehind="zp_search.ascx.cs" Inherits="hy.usercontrol.zp_search" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<TABLE cellSpacing="0" cellPadding="3" border="0">
	<TR>
		<TD>招聘搜索：</TD>
		<TD><asp:TextBox id="key" runat="server" Width="200px"></asp:TextBox>
			<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="key" ErrorMessage="请输入关键词">*</asp:RequiredFieldValidator></TD>
		<TD><asp:Button id="Button1" runat="server" Text="搜索"></asp:Button></TD>
	</TR>
</TABLE>
