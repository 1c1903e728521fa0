<%@ Control Language="c#" AutoEventWireup="false" Codebehind="hangye.ascx.cs" Inherits="hy.usercontrol.hangye" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<asp:DropDownList id="ddlfirst" runat="server" AutoPostBack="True"></asp:DropDownList>
<asp:DropDownList id="ddlsecond" runat="server" AutoPostBack="True"></asp:DropDownList>
<asp:DropDownList id="ddlthird" runat="server"></asp:DropDownList>
