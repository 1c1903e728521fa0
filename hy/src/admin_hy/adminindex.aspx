<%@ Page language="c#" Codebehind="adminindex.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.adminindex" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Frameset//EN" >
<HTML>
	<HEAD>
		<title>后台管理</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<frameset cols="180,*" border="0">
		<frame name="menu" src="menu.aspx" scrolling="auto">
		<frame name="main" src="admin.aspx" scrolling="auto">
	</frameset>
</HTML>
