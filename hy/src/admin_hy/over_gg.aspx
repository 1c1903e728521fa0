<%@ Page language="c#" Codebehind="over_gg.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.over_gg" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>过期广告</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" CellPadding="3">
				<Columns>
					<asp:BoundColumn DataField="gg_id" ReadOnly="True" HeaderText="广告编号"></asp:BoundColumn>
					<asp:BoundColumn DataField="d_id" ReadOnly="True" HeaderText="单位编号"></asp:BoundColumn>
					<asp:BoundColumn DataField="gg_order" HeaderText="排序"></asp:BoundColumn>
					<asp:BoundColumn DataField="gg_date" HeaderText="到期时间"></asp:BoundColumn>
					<asp:EditCommandColumn ButtonType="LinkButton" UpdateText="更新" CancelText="取消" EditText="编辑"></asp:EditCommandColumn>
					<asp:ButtonColumn Text="删除" CommandName="Delete"></asp:ButtonColumn>
				</Columns>
			</asp:DataGrid>
			<P><asp:Button id="Button1" runat="server" Text="删除全部过期广告"></asp:Button></P>
		</form>
	</body>
</HTML>
