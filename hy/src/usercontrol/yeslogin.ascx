<%@ Control Language="c#" AutoEventWireup="false" Codebehind="yeslogin.ascx.cs" Inherits="hy.usercontrol.yeslogin" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<P>欢迎您，<asp:Label id="uname" runat="server"></asp:Label>！
	<A href="zl_wh.aspx">单位资料维护</A> | <A href="part.aspx?id=<%= Session["userid"] %>">部门维护</A> | <A href="safe_wh.aspx">密码与安全</A></P>
