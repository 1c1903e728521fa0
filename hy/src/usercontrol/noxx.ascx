<%@ Control Language="c#" AutoEventWireup="false" Codebehind="noxx.ascx.cs" Inherits="hy.usercontrol.noxx" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<P>注册成为会员后可发布资讯信息。
	<asp:Button id="Button4" runat="server" Text="注册" CausesValidation="False"></asp:Button></P>
