<%@ Page language="c#" Codebehind="../admin_hangye.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hangye" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>行业分类管理</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<P><A href="add_first_class.aspx">添加一级分类</A></P>
			<asp:Repeater id="FirstLevelRepeater" runat="server">
				<ItemTemplate>
					<P><B><%# DataBinder.Eval(Container.DataItem,"first_name") %></B>
						<A href='update_first_class.aspx?id=<%# DataBinder.Eval(Container.DataItem,"first_id") %>'>修改</A>
						<A href='add_second_class.aspx?id=<%# DataBinder.Eval(Container.DataItem,"first_id") %>'>添加二级分类</A>
						<A href='delete_class.aspx?id=<%# DataBinder.Eval(Container.DataItem,"first_id") %>&amp;c=first_id&amp;t=tsecond_class'>删除</A></P>
					<asp:Repeater id="rt2" runat="server" OnItemDataBound="rt2_ItemDataBound">
						<ItemTemplate>
							<P>　<%# DataBinder.Eval(Container.DataItem,"second_name") %>
								<A href='update_second_class.aspx?id=<%# DataBinder.Eval(Container.DataItem,"second_id") %>&amp;first_id=<%# DataBinder.Eval(Container.DataItem,"first_id") %>'>修改</A>
								<A href='add_third_class.aspx?id=<%# DataBinder.Eval(Container.DataItem,"second_id") %>'>添加三级分类</A>
								<A href='delete_class.aspx?id=<%# DataBinder.Eval(Container.DataItem,"second_id") %>&amp;c=second_id&amp;t=tthird_class'>删除</A></P>
							<asp:Repeater id="rt3" runat="server">
								<ItemTemplate>
									<P>　　<%# DataBinder.Eval(Container.DataItem,"third_name") %>
										<A href='update_third_class.aspx?id=<%# DataBinder.Eval(Container.DataItem,"third_id") %>&amp;second_id=<%# DataBinder.Eval(Container.DataItem,"second_id") %>'>修改</A>
										<A href='delete_3class.aspx?id=<%# DataBinder.Eval(Container.DataItem,"third_id") %>'>删除</A></P>
								</ItemTemplate>
							</asp:Repeater>
						</ItemTemplate>
					</asp:Repeater>
				</ItemTemplate>
			</asp:Repeater>
			<P><asp:Label id="lbel1" runat="server"></asp:Label>
				<asp:Label id="label2" runat="server"></asp:Label>
				<asp:HyperLink id="firstp" runat="server">首个</asp:HyperLink>
				<asp:HyperLink id="prep" runat="server">上一个</asp:HyperLink>
				<asp:HyperLink id="nextp" runat="server">下一个</asp:HyperLink>
				<asp:HyperLink id="lastp" runat="server">末个</asp:HyperLink></P>
		</form>
	</body>
</HTML>
