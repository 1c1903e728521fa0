<%@ Control Language="c#" AutoEventWireup="false" Codebehind="mingpian.ascx.cs" Inherits="hy.usercontrol.mingpian" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<TABLE cellSpacing="0" cellPadding="3" border="1">
	<TR>
		<TD colSpan="2" align="center"><B><asp:Label id="dw_name" runat="server"></asp:Label></B></TD>
	</TR>
	<TR>
		<TD>联系人：<asp:Label id="ContactName" runat="server"></asp:Label></TD>
		<TD>联系电话：<asp:Label id="ContactPhone" runat="server"></asp:Label></TD>
	</TR>
	<TR>
		<TD>所属行业：<asp:Label id="dwhy" runat="server"></asp:Label></TD>
		<TD>地址：<asp:Label id="dwaddress" runat="server"></asp:Label></TD>
	</TR>
	<TR>
		<TD>电话：<asp:Label id="Telephone" runat="server"></asp:Label></TD>
		<TD>传真：<asp:Label id="Fax" runat="server"></asp:Label></TD>
	</TR>
	<TR>
		<TD>邮编：<asp:Label id="d_youbian" runat="server"></asp:Label></TD>
		<TD>网址：<asp:Label id="d_web" runat="server"></asp:Label></TD>
	</TR>
	<TR>
		<TD colSpan="2">E-mail：<asp:Label id="d_email" runat="server"></asp:Label></TD>
	</TR>
</TABLE>
