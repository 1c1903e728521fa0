<%@ Control Language="c#" AutoEventWireup="false" Codebehind="NoDemandPrompt.ascx.cs" Inherits="hy.usercontrol.NoDemandPrompt" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<P>注册成为会员后可发布供求信息。
	<asp:Button id="Button2" runat="server" Text="注册" CausesValidation="False"></asp:Button></P>
