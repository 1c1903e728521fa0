<%@ Control Language="c#" AutoEventWireup="false" Codebehind="yesgq.ascx.cs" Inherits="hy.usercontrol.yesgq" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<P>发布您单位的供求信息。
	<asp:Button id="Button4" runat="server" Text="发布供求" CausesValidation="False"></asp:Button></P>
