<%@ Page language="c#" Codebehind="../delete_class.aspx.cs" AutoEventWireup="false" Inherits="hy.delete_class" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>删除分类</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<P><asp:Label id="result" runat="server"></asp:Label></P>
			<P><A href="admin_hangye.aspx">返回</A></P>
		</form>
	</body>
</HTML>
