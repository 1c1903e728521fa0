<%@ Page language="c#" Codebehind="update_part.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.update_part" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>部门管理</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<asp:Panel id="Panel1" runat="server">
				<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" CellPadding="3" BorderWidth="1px">
					<Columns>
						<asp:BoundColumn DataField="b_id" ReadOnly="True" HeaderText="编号"></asp:BoundColumn>
						<asp:BoundColumn DataField="b_name" HeaderText="部门名称"></asp:BoundColumn>
						<asp:BoundColumn DataField="b_tel" HeaderText="部门电话"></asp:BoundColumn>
						<asp:EditCommandColumn ButtonType="LinkButton" UpdateText="更新" CancelText="取消" EditText="编辑"></asp:EditCommandColumn>
						<asp:ButtonColumn Text="删除" CommandName="Delete"></asp:ButtonColumn>
					</Columns>
				</asp:DataGrid>
				<asp:LinkButton id="LinkButton1" runat="server" CausesValidation="False">添加部门</asp:LinkButton>
			</asp:Panel>
			<asp:Panel id="Panel2" runat="server" Visible="False">
				<TABLE cellSpacing="0" cellPadding="3" border="0">
					<TR>
						<TD>部门名称：</TD>
						<TD><asp:TextBox id="departmentNameBox" runat="server"></asp:TextBox>
							<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="departmentNameBox" ErrorMessage="请输入部门名称">*</asp:RequiredFieldValidator></TD>
					</TR>
					<TR>
						<TD>部门电话：</TD>
						<TD><asp:TextBox id="txttel" runat="server"></asp:TextBox>
							<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="txttel" ErrorMessage="请输入部门电话">*</asp:RequiredFieldValidator></TD>
					</TR>
					<TR>
						<TD colSpan="2"><asp:Button id="Button1" runat="server" Text="保存"></asp:Button></TD>
					</TR>
				</TABLE>
			</asp:Panel>
		</form>
	</body>
</HTML>
