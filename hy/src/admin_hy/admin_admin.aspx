<%@ Page language="c#" Codebehind="admin_admin.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.admin_admin" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>管理员管理</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" CellPadding="3" BorderWidth="1px">
				<Columns>
					<asp:BoundColumn DataField="d_id" ReadOnly="True" HeaderText="编号"></asp:BoundColumn>
					<asp:BoundColumn DataField="d_name" ReadOnly="True" HeaderText="用户名"></asp:BoundColumn>
					<asp:BoundColumn DataField="d_pwd" HeaderText="密码"></asp:BoundColumn>
					<asp:BoundColumn DataField="d_q" HeaderText="权限(1-5)"></asp:BoundColumn>
					<asp:EditCommandColumn ButtonType="LinkButton" UpdateText="更新" CancelText="取消" EditText="编辑"></asp:EditCommandColumn>
					<asp:ButtonColumn Text="删除" CommandName="Delete"></asp:ButtonColumn>
				</Columns>
			</asp:DataGrid>
			<TABLE cellSpacing="0" cellPadding="3" border="0">
				<TR>
					<TD colSpan="2">添加管理员</TD>
				</TR>
				<TR>
					<TD>用户名：</TD>
					<TD><asp:TextBox id="d_name" runat="server"></asp:TextBox></TD>
				</TR>
				<TR>
					<TD>密　码：</TD>
					<TD><asp:TextBox id="d_pwd" runat="server" TextMode="Password"></asp:TextBox></TD>
				</TR>
				<TR>
					<TD>确认密码：</TD>
					<TD><asp:TextBox id="d_pwdc" runat="server" TextMode="Password"></asp:TextBox></TD>
				</TR>
				<TR>
					<TD>权　限：</TD>
					<TD><asp:TextBox id="d_q" runat="server" Width="40px"></asp:TextBox>(1-5)</TD>
				</TR>
				<TR>
					<TD colSpan="2"><asp:Button id="Button1" runat="server" Text="添加"></asp:Button>
						<asp:Label id="Label1" runat="server" ForeColor="Red"></asp:Label></TD>
				</TR>
			</TABLE>
		</form>
	</body>
</HTML>
