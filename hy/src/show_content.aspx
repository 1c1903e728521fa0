<%@ Page language="c#" Codebehind="hy.cs" AutoEventWireup="false" Inherits="hy.show_content" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>信息内容</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<H3><asp:Label id="zx_title" runat="server"></asp:Label></H3>
			<P>发布时间：<asp:Label id="zx_date" runat="server"></asp:Label></P>
			<HR>
			<asp:Label id="zx_content" runat="server"></asp:Label>
		</form>
	</body>
</HTML>
