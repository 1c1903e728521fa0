<%@ Page language="c#" Codebehind="update_name.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.update_name" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>修改用户名</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<TABLE cellSpacing="0" cellPadding="3" border="0">
				<TR>
					<TD>单位编号：</TD>
					<TD><asp:TextBox id="vu_name" runat="server" ReadOnly="True" Width="60px"></asp:TextBox></TD>
				</TR>
				<TR>
					<TD>原用户名：</TD>
					<TD><asp:Label id="u_name" runat="server"></asp:Label></TD>
				</TR>
				<TR>
					<TD>新用户名：</TD>
					<TD><asp:TextBox id="txtname" runat="server"></asp:TextBox>
						<asp:RequiredFieldValidator id="rname" runat="server" ControlToValidate="txtname" ErrorMessage="请输入用户名">*</asp:RequiredFieldValidator>
						<asp:LinkButton id="checkuser" runat="server" CausesValidation="False">检查用户名</asp:LinkButton>
						<asp:Label id="errmessage" runat="server" ForeColor="Red"></asp:Label></TD>
				</TR>
				<TR>
					<TD colSpan="2"><asp:Button id="Button1" runat="server" Text="修改"></asp:Button></TD>
				</TR>
			</TABLE>
		</form>
	</body>
</HTML>
