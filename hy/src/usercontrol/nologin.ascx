<%@ Control Language="c#" AutoEventWireup="false" Codebehind="nologin.ascx.cs" Inherits="hy.usercontrol.nologin" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<P>您还没有登录，登录后可使用会员服务。
	<asp:Button id="Button1" runat="server" Text="登录" CausesValidation="False"></asp:Button></P>
