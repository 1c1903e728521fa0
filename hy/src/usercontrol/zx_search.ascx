<%@ Control Language="c#" AutoEventWireup="false" Codebehind="zx_search.ascx.cs" Inherits="hy.usercontrol.zx_search" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<asp:LinkButton id="LinkButton1" runat="server" CausesValidation="False"></asp:LinkButton>&nbsp;
<asp:LinkButton id="Linkbutton2" runat="server" CausesValidation="False"></asp:LinkButton>&nbsp;
<asp:LinkButton id="Linkbutton3" runat="server" CausesValidation="False"></asp:LinkButton>&nbsp;
<asp:LinkButton id="Linkbutton4" runat="server" CausesValidation="False"></asp:LinkButton>&nbsp;
<asp:LinkButton id="Linkbutton5" runat="server" CausesValidation="False"></asp:LinkButton>&nbsp;
<asp:LinkButton id="Linkbutton6" runat="server" CausesValidation="False"></asp:LinkButton>
