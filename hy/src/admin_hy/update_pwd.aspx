<%@ Page language="c#" Codebehind="update_pwd.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.update_pwd" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>修改密码</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<TABLE cellSpacing="0" cellPadding="3" border="0">
				<TR>
					<TD>单位编号：</TD>
					<TD><asp:TextBox id="ss" runat="server" ReadOnly="True" Width="60px"></asp:TextBox></TD>
				</TR>
				<TR>
					<TD>新密码：</TD>
					<TD><asp:TextBox id="txtpwd" runat="server" TextMode="Password"></asp:TextBox>
						<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="txtpwd" ErrorMessage="请输入新密码">*</asp:RequiredFieldValidator></TD>
				</TR>
				<TR>
					<TD>确认密码：</TD>
					<TD><asp:TextBox id="txtpwd2" runat="server" TextMode="Password"></asp:TextBox>
						<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="txtpwd2" ErrorMessage="请再输入一次新密码">*</asp:RequiredFieldValidator>
						<asp:CompareValidator id="CompareValidator1" runat="server" ControlToValidate="txtpwd2" ControlToCompare="txtpwd" ErrorMessage="两次输入的密码不一致">两次输入的密码不一致</asp:CompareValidator></TD>
				</TR>
				<TR>
					<TD colSpan="2"><asp:Button id="Button1" runat="server" Text="修改"></asp:Button></TD>
				</TR>
			</TABLE>
		</form>
	</body>
</HTML>
