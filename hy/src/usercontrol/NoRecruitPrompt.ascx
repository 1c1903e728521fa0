<%@ Control Language="c#" AutoEventWireup="false" Codebehind="NoRecruitPrompt.ascx.cs" Inherits="hy.usercontrol.NoRecruitPrompt" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<P>注册成为会员后可发布招聘信息。
	<asp:Button id="Button4" runat="server" Text="注册" CausesValidation="False"></asp:Button></P>
