<%@ Control Language="c#" AutoEventWireup="false" Codebehind="gq.ascx.cs" Inherits="hy.usercontrol.LatestGqLink" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<asp:LinkButton id="LatestLink" runat="server" CausesValidation="False"></asp:LinkButton>
