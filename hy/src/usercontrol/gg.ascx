<%@ Control Language="c#" AutoEventWireup="false" Codebehind="gg.ascx.cs" Inherits="hy.usercontrol.TopAnnouncements" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<asp:DataList id="DataList1" runat="server" RepeatColumns="4" RepeatDirection="Horizontal">
	<ItemTemplate>
		<A href='show_hy.aspx?id=<%# DataBinder.Eval(Container.DataItem,"d_id") %>' target="_blank"><IMG src='gg_images/<%# Server.UrlPathEncode(DataBinder.Eval(Container.DataItem,"gg_image").ToString()) %>' alt='<%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"gg_content").ToString()) %>' width="180" height="60" border="0"></A>
	</ItemTemplate>
</asp:DataList>
