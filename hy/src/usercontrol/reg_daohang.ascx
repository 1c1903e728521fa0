<%@ Control Language="c#" AutoEventWireup="false" Codebehind="reg_daohang.ascx.cs" Inherits="hy.usercontrol.reg_daohang" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<TABLE cellSpacing="0" cellPadding="4" border="0">
	<TR>
		<TD><asp:Label id="NavLabel1" runat="server" ForeColor="Black">1.注册协议</asp:Label></TD>
		<TD>&gt;&gt;</TD>
		<TD><asp:Label id="NavLabel2" runat="server" ForeColor="Black">2.帐号信息</asp:Label></TD>
		<TD>&gt;&gt;</TD>
		<TD><asp:Label id="NavLabel3" runat="server" ForeColor="Black">3.单位资料</asp:Label></TD>
		<TD>&gt;&gt;</TD>
		<TD><asp:Label id="NavLabel4" runat="server" ForeColor="Black">4.注册完成</asp:Label></TD>
	</TR>
</TABLE>
