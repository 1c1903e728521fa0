<%@ Page language="c#" Codebehind="../update_second_class.aspx.cs" AutoEventWireup="false" Inherits="hy.update_second_class" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>修改二级分类</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<P>所属一级分类：<asp:DropDownList id="ddl1" runat="server"></asp:DropDownList></P>
			<P>二级分类名称：<asp:TextBox id="txtsecondClass" runat="server"></asp:TextBox>
				<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="txtsecondClass" ErrorMessage="请输入分类名称">*</asp:RequiredFieldValidator>
				<asp:Button id="Button1" runat="server" Text="修改"></asp:Button></P>
			<P><A href="admin_hangye.aspx">返回</A></P>
		</form>
	</body>
</HTML>
