<%@ Page language="c#" Codebehind="update_indexdw.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.update_indexdw" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>首页热门搜索</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" CellPadding="3">
				<Columns>
					<asp:BoundColumn DataField="m_id" ReadOnly="True" HeaderText="编号"></asp:BoundColumn>
					<asp:BoundColumn DataField="m_name" HeaderText="热门搜索词"></asp:BoundColumn>
					<asp:EditCommandColumn ButtonType="LinkButton" UpdateText="更新" CancelText="取消" EditText="编辑"></asp:EditCommandColumn>
				</Columns>
			</asp:DataGrid>
		</form>
	</body>
</HTML>
