<%@ Control Language="c#" AutoEventWireup="false" Codebehind="other_hf.ascx.cs" Inherits="hy.usercontrol.other_hf" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<DIV class="hf"><asp:Label id="coLabel" runat="server"></asp:Label></DIV>
