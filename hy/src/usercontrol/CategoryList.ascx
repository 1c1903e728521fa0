<%@ Control Language="c#" AutoEventWireup="false" Codebehind="CategoryList.ascx.cs" Inherits="hy.usercontrol.CategoryList" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<asp:Panel id="FirstPanel" runat="server">
	<asp:DataList id="DataList1" runat="server" RepeatColumns="4" RepeatDirection="Horizontal" Width="100%">
		<ItemTemplate>
			<A href='showhy.aspx?id=<%# DataBinder.Eval(Container.DataItem,"first_id") %>'><%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"first_name").ToString()) %></A>
		</ItemTemplate>
	</asp:DataList>
</asp:Panel>
<asp:Panel id="SecondPanel" runat="server" Visible="False">
	<A href="showhy.aspx">全部行业</A>
	<asp:DataList id="DataList2" runat="server" RepeatColumns="4" RepeatDirection="Horizontal" Width="100%">
		<ItemTemplate>
			<A href='showhy.aspx?id=<%# DataBinder.Eval(Container.DataItem,"first_id") %>&amp;idd=<%# DataBinder.Eval(Container.DataItem,"second_id") %>'><%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"second_name").ToString()) %></A>
		</ItemTemplate>
	</asp:DataList>
</asp:Panel>
<asp:Panel id="ThirdPanel" runat="server" Visible="False">
	<A href="showhy.aspx">全部行业</A>
	<asp:DataList id="DataList3" runat="server" RepeatColumns="4" RepeatDirection="Horizontal" Width="100%">
		<ItemTemplate>
			<A href='hy_hy.aspx?hy1=<%# Server.UrlEncode(SelectedFirstId) %>&amp;hy2=<%# Server.UrlEncode(SelectedSecondId) %>&amp;hy3=<%# DataBinder.Eval(Container.DataItem,"third_id") %>'><%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"third_name").ToString()) %></A>
		</ItemTemplate>
	</asp:DataList>
</asp:Panel>
