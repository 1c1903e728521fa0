<%@ Control Language="c#" AutoEventWireup="false" Codebehind="LatestZpLink.ascx.cs" Inherits="hy.usercontrol.LatestZpLink" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<asp:LinkButton id="MoreLink" runat="server" CausesValidation="False"></asp:LinkButton>
