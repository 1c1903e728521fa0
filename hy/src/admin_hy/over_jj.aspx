<%@ Page language="c#" Codebehind="over_jj.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.over_jj" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>过期竞价</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" CellPadding="3">
				<Columns>
					<asp:BoundColumn DataField="d_id" ReadOnly="True" HeaderText="单位编号"></asp:BoundColumn>
					<asp:BoundColumn DataField="d_qname" ReadOnly="True" HeaderText="单位名称"></asp:BoundColumn>
					<asp:BoundColumn DataField="d_order" HeaderText="排名"></asp:BoundColumn>
					<asp:BoundColumn DataField="jj_date" HeaderText="到期时间"></asp:BoundColumn>
					<asp:EditCommandColumn ButtonType="LinkButton" UpdateText="更新" CancelText="取消" EditText="编辑"></asp:EditCommandColumn>
				</Columns>
			</asp:DataGrid>
			<P><asp:Button id="Button1" runat="server" Text="全部重置"></asp:Button></P>
		</form>
	</body>
</HTML>
