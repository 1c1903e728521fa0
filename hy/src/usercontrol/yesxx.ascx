<%@ Control Language="c#" AutoEventWireup="false" Codebehind="yesxx.ascx.cs" Inherits="hy.usercontrol.yesxx" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<P>发布您单位的资讯信息。
	<asp:Button id="Button4" runat="server" Text="发布资讯" CausesValidation="False"></asp:Button></P>
