<%@ Control Language="c#" AutoEventWireup="false" Codebehind="bindergg.ascx.cs" Inherits="hy.usercontrol.bindergg" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<asp:DataList id="ItemList" runat="server">
	<ItemTemplate>
		<A href='show_hy.aspx?id=<%# DataBinder.Eval(Container.DataItem,"d_id") %>' target="_blank"><%# DataBinder.Eval(Container.DataItem,"gg_image").ToString().Trim()=="hxp" ? DataBinder.Eval(Container.DataItem,"gg_content").ToString() : "<IMG src='gg_images/" + Server.UrlPathEncode(DataBinder.Eval(Container.DataItem,"gg_image").ToString()) + "' width='150' height='50' border='0'>" %></A><BR>
		<%# Server.HtmlEncode(checkdw(DataBinder.Eval(Container.DataItem,"d_id").ToString())) %>
	</ItemTemplate>
</asp:DataList>
