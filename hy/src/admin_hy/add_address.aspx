<%@ Page language="c#" Codebehind="add_address.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.add_address" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>地区管理</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<TABLE cellSpacing="0" cellPadding="3" border="0">
				<TR>
					<TD>地区名称：</TD>
					<TD><asp:TextBox id="a_name" runat="server"></asp:TextBox>
						<asp:Button id="Button1" runat="server" Text="添加地区"></asp:Button></TD>
				</TR>
			</TABLE>
			<DIV id="message" runat="server"></DIV>
			<asp:DataGrid id="dgAddress" runat="server" AutoGenerateColumns="False" CellPadding="3" BorderWidth="1px">
				<Columns>
					<asp:BoundColumn DataField="a_id" ReadOnly="True" HeaderText="编号"></asp:BoundColumn>
					<asp:BoundColumn DataField="a_name" HeaderText="地区名称"></asp:BoundColumn>
					<asp:EditCommandColumn ButtonType="LinkButton" UpdateText="更新" CancelText="取消" EditText="编辑"></asp:EditCommandColumn>
					<asp:ButtonColumn Text="删除" CommandName="Delete"></asp:ButtonColumn>
				</Columns>
			</asp:DataGrid>
		</form>
	</body>
</HTML>
