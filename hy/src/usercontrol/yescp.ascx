<%@ Control Language="c#" AutoEventWireup="false" Codebehind="yescp.ascx.cs" Inherits="hy.usercontrol.yescp" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<P>发布您单位的产品信息。
	<asp:Button id="Button4" runat="server" Text="发布产品" CausesValidation="False"></asp:Button></P>
