<%@ Page language="c#" Codebehind="hy.cs" AutoEventWireup="false" Inherits="hy.qupwd" %>
<%@ Register TagPrefix="uc1" TagName="other_top" Src="usercontrol/other_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="other_hf" Src="usercontrol/other_hf.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>取回密码</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:other_top id="Other_top1" runat="server"></uc1:other_top>
			<uc1:other_hf id="Other_hf1" runat="server"></uc1:other_hf>
			<asp:Panel id="Panel3" runat="server">
				<TABLE cellSpacing="0" cellPadding="3" border="0">
					<TR>
						<TD>用户名：</TD>
						<TD><asp:TextBox id="txtName" runat="server"></asp:TextBox>
							<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="请输入用户名">*</asp:RequiredFieldValidator></TD>
					</TR>
				</TABLE>
			</asp:Panel>
			<asp:Panel id="Panel1" runat="server">
				<TABLE cellSpacing="0" cellPadding="3" border="0">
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
						<TD colSpan="2"><asp:Button id="Button1" runat="server" Text="下一步"></asp:Button></TD>
					</TR>
				</TABLE>
			</asp:Panel>
			<asp:Panel id="Panel2" runat="server" Visible="False">
				<TABLE cellSpacing="0" cellPadding="3" border="0">
					<TR>
						<TD>新密码：</TD>
						<TD><asp:TextBox id="newPwd" runat="server" TextMode="Password"></asp:TextBox>
							<asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="newPwd" ErrorMessage="请输入新密码">*</asp:RequiredFieldValidator></TD>
					</TR>
					<TR>
						<TD colSpan="2"><asp:Button id="Button2" runat="server" Text="保存新密码"></asp:Button></TD>
					</TR>
				</TABLE>
			</asp:Panel>
			<uc1:cxfoot id="Cxfoot1" runat="server"></uc1:cxfoot>
		</form>
	</body>
</HTML>
