<%@ Control Language="c#" AutoEventWireup="false" Codebehind="show_main_xia.ascx.cs" Inherits="hy.usercontrol.show_main_xia" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<asp:Repeater id="zx" runat="server" Visible="False">
	<HeaderTemplate><UL></HeaderTemplate>
	<ItemTemplate>
		<LI><A href='show_zx.aspx?id=<%# DataBinder.Eval(Container.DataItem,"zx_id") %>&amp;type=zx' target="_blank"><%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"zx_title").ToString()) %></A></LI>
	</ItemTemplate>
	<FooterTemplate></UL></FooterTemplate>
</asp:Repeater>
<asp:Repeater id="gq" runat="server" Visible="False">
	<HeaderTemplate><UL></HeaderTemplate>
	<ItemTemplate>
		<LI><A href='show_zx.aspx?id=<%# DataBinder.Eval(Container.DataItem,"gq_id") %>&amp;type=gq' target="_blank"><%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"gq_title").ToString()) %></A></LI>
	</ItemTemplate>
	<FooterTemplate></UL></FooterTemplate>
</asp:Repeater>
<asp:Repeater id="cp" runat="server" Visible="False">
	<HeaderTemplate><UL></HeaderTemplate>
	<ItemTemplate>
		<LI><A href='show_zx.aspx?id=<%# DataBinder.Eval(Container.DataItem,"cp_id") %>&amp;type=cp' target="_blank"><%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"cp_title").ToString()) %></A></LI>
	</ItemTemplate>
	<FooterTemplate></UL></FooterTemplate>
</asp:Repeater>
<asp:Repeater id="zp" runat="server" Visible="False">
	<HeaderTemplate><UL></HeaderTemplate>
	<ItemTemplate>
		<LI><A href='show_zx.aspx?id=<%# DataBinder.Eval(Container.DataItem,"zp_id") %>&amp;type=zp' target="_blank"><%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"zp_title").ToString()) %></A></LI>
	</ItemTemplate>
	<FooterTemplate></UL></FooterTemplate>
</asp:Repeater>
