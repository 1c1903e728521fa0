<%@ Control Language="c#" AutoEventWireup="false" Codebehind="NoCompanyPrompt.ascx.cs" Inherits="hy.usercontrol.NoCompanyPrompt" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<P>注册成为会员后可发布产品信息。
	<asp:Button id="Button3" runat="server" Text="注册" CausesValidation="False"></asp:Button></P>
