<%@ Page language="c#" Codebehind="hy.cs" AutoEventWireup="false" Inherits="hy.safe_wh" %>
<%@ Register TagPrefix="uc1" TagName="logo_top" Src="usercontrol/logo_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="other_hf" Src="usercontrol/other_hf.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>密码与安全</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:logo_top id="logo_top1" runat="server"></uc1:logo_top>
			<uc1:other_hf id="Other_hf1" runat="server"></uc1:other_hf>
			<TABLE cellSpacing="0" cellPadding="3" border="0">
				<TR>
					<TD>原密码：</TD>
					<TD><asp:TextBox id="OldPassword" runat="server" TextMode="Password"></asp:TextBox>
						<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="OldPassword" ErrorMessage="请输入原密码">*</asp:RequiredFieldValidator></TD>
				</TR>
				<TR>
					<TD>新密码：</TD>
					<TD><asp:TextBox id="NewPassword" runat="server" TextMode="Password"></asp:TextBox>
						<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="NewPassword" ErrorMessage="请输入新密码">*</asp:RequiredFieldValidator></TD>
				</TR>
				<TR>
					<TD>确认新密码：</TD>
					<TD><asp:TextBox id="ConfirmPassword" runat="server" TextMode="Password"></asp:TextBox>
						<asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="ConfirmPassword" ErrorMessage="请再次输入新密码">*</asp:RequiredFieldValidator>
						<asp:CompareValidator id="CompareValidator1" runat="server" ControlToValidate="ConfirmPassword" ControlToCompare="NewPassword" ErrorMessage="两次输入的密码不一致">*</asp:CompareValidator></TD>
				</TR>
				<TR>
					<TD>密码问题：</TD>
					<TD><asp:TextBox id="PasswordQuestion" runat="server"></asp:TextBox>
						<asp:RequiredFieldValidator id="RequiredFieldValidator4" runat="server" ControlToValidate="PasswordQuestion" ErrorMessage="请输入密码问题">*</asp:RequiredFieldValidator></TD>
				</TR>
				<TR>
					<TD>问题答案：</TD>
					<TD><asp:TextBox id="PasswordAnswer" runat="server"></asp:TextBox>
						<asp:RequiredFieldValidator id="RequiredFieldValidator5" runat="server" ControlToValidate="PasswordAnswer" ErrorMessage="请输入问题答案">*</asp:RequiredFieldValidator></TD>
				</TR>
				<TR>
					<TD colSpan="2"><asp:Button id="Button1" runat="server" Text="保存"></asp:Button></TD>
				</TR>
			</TABLE>
			<uc1:cxfoot id="Cxfoot1" runat="server"></uc1:cxfoot>
		</form>
	</body>
</HTML>
