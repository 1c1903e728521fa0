<%@ Page language="c#" Codebehind="backupdata.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.backupdata" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>数据备份</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<P>安全码：<asp:TextBox id="key" runat="server" TextMode="Password"></asp:TextBox>
				<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="key" ErrorMessage="请输入安全码">*</asp:RequiredFieldValidator>
				<asp:Button id="Button1" runat="server" Text="确定"></asp:Button></P>
			<P><asp:HyperLink id="HyperLink1" runat="server" Visible="False"></asp:HyperLink></P>
		</form>
	</body>
</HTML>
