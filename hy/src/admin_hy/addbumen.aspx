<%@ Page language="c#" Codebehind="addbumen.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.addbumen" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>添加部门</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<TABLE cellSpacing="0" cellPadding="3" border="0">
				<TR>
					<TD>单位编号：</TD>
					<TD><asp:TextBox id="txtDid" runat="server" Width="60px"></asp:TextBox>
						<asp:RequiredFieldValidator id="rdid" runat="server" ControlToValidate="txtDid" ErrorMessage="请输入单位编号">*</asp:RequiredFieldValidator>
						<asp:RegularExpressionValidator id="regularBid" runat="server" ControlToValidate="txtDid" ErrorMessage="单位编号只能是数字" ValidationExpression="\d+">单位编号只能是数字</asp:RegularExpressionValidator></TD>
				</TR>
				<TR>
					<TD>部门名称：</TD>
					<TD><asp:TextBox id="txtBname" runat="server"></asp:TextBox>
						<asp:RequiredFieldValidator id="rbname" runat="server" ControlToValidate="txtBname" ErrorMessage="请输入部门名称">*</asp:RequiredFieldValidator></TD>
				</TR>
				<TR>
					<TD>部门电话：</TD>
					<TD><asp:TextBox id="txtBtel" runat="server"></asp:TextBox>
						<asp:RequiredFieldValidator id="rbtel" runat="server" ControlToValidate="txtBtel" ErrorMessage="请输入部门电话">*</asp:RequiredFieldValidator></TD>
				</TR>
				<TR>
					<TD colSpan="2"><asp:Button id="Button1" runat="server" Text="添加"></asp:Button></TD>
				</TR>
			</TABLE>
		</form>
	</body>
</HTML>
