<%@ Page language="c#" Codebehind="BookPage.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.BookPage" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>留言管理</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<asp:DataList id="data" runat="server" DataKeyField="id" Width="100%">
				<ItemTemplate>
					<TABLE cellSpacing="0" cellPadding="3" width="100%" border="1">
						<TR>
							<TD>留言人：<%# DataBinder.Eval(Container.DataItem,"name") %>　单位：<%# DataBinder.Eval(Container.DataItem,"gongsi") %>　地址：<%# DataBinder.Eval(Container.DataItem,"address") %></TD>
						</TR>
						<TR>
							<TD>Email：<%# DataBinder.Eval(Container.DataItem,"Email") %>　电话：<%# DataBinder.Eval(Container.DataItem,"phone") %>　传真：<%# DataBinder.Eval(Container.DataItem,"fax") %>　时间：<%# DataBinder.Eval(Container.DataItem,"bdate") %></TD>
						</TR>
						<TR>
							<TD><%# DataBinder.Eval(Container.DataItem,"memo") %></TD>
						</TR>
						<TR>
							<TD>编号：<%# DataBinder.Eval(Container.DataItem,"id") %>
								<asp:LinkButton runat="server" CommandName="Delete">删除</asp:LinkButton></TD>
						</TR>
					</TABLE>
				</ItemTemplate>
			</asp:DataList>
			<P><asp:Label id="message2" runat="server"></asp:Label>
				<asp:Label id="message3" runat="server"></asp:Label>
				<asp:LinkButton id="first" runat="server">首页</asp:LinkButton>
				<asp:LinkButton id="prev" runat="server">上一页</asp:LinkButton>
				<asp:LinkButton id="next" runat="server">下一页</asp:LinkButton>
				<asp:LinkButton id="last" runat="server">末页</asp:LinkButton>
				<asp:Label id="Label24" runat="server">每页显示</asp:Label>
				<asp:DropDownList id="ddPage" runat="server" AutoPostBack="True">
					<asp:ListItem Value="2" Selected="True">2</asp:ListItem>
					<asp:ListItem Value="5">5</asp:ListItem>
					<asp:ListItem Value="10">10</asp:ListItem>
					<asp:ListItem Value="20">20</asp:ListItem>
				</asp:DropDownList>
				<asp:Label id="Label25" runat="server">条</asp:Label></P>
		</form>
	</body>
</HTML>
