<%@ Control Language="c#" AutoEventWireup="false" Codebehind="top_dh.ascx.cs" Inherits="hy.usercontrol.top_dh" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<TABLE cellSpacing="0" cellPadding="4" border="0">
	<TR>
		<TD><asp:HyperLink id="dl" runat="server" NavigateUrl="~/login.aspx">会员登录</asp:HyperLink></TD>
		<TD><asp:HyperLink id="ly" runat="server" NavigateUrl="~/ly.aspx">留言本</asp:HyperLink></TD>
		<TD><asp:HyperLink id="fu" runat="server" NavigateUrl="~/fuwu.aspx">会员服务</asp:HyperLink></TD>
		<TD><asp:HyperLink id="zc" runat="server" NavigateUrl="~/user_reg.aspx">会员注册</asp:HyperLink></TD>
	</TR>
</TABLE>
