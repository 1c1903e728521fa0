<%@ Control Language="c#" AutoEventWireup="false" Codebehind="cp.ascx.cs" Inherits="hy.usercontrol.LatestCpLink" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<asp:LinkButton id="LatestLink" runat="server" CausesValidation="False"></asp:LinkButton>
