<%@ Control Language="c#" AutoEventWireup="false" Codebehind="yeszp.ascx.cs" Inherits="hy.usercontrol.yeszp" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<P>发布您单位的招聘信息。
	<asp:Button id="Button4" runat="server" Text="发布招聘" CausesValidation="False"></asp:Button></P>
