<%@ Page language="c#" Codebehind="../add_third_class.aspx.cs" AutoEventWireup="false" Inherits="hy.add_third_class" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>添加三级分类</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<P>所属二级分类：<asp:DropDownList id="ddl1" runat="server"></asp:DropDownList></P>
			<P>三级分类名称：<asp:TextBox id="txtthirdClass" runat="server"></asp:TextBox>
				<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="txtthirdClass" ErrorMessage="请输入分类名称">*</asp:RequiredFieldValidator>
				<asp:Button id="Button1" runat="server" Text="添加"></asp:Button></P>
			<P><A href="admin_hangye.aspx">返回</A></P>
		</form>
	</body>
</HTML>
