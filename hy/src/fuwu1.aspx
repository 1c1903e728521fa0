<%@ Page language="c#" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>会员服务</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
	</HEAD>
	<body>
		<P>您的帐号尚未开通，请与本站客服联系。</P>
		<P><A href="hy_main.aspx">返回首页</A> <A href="login.aspx">重新登录</A></P>
	</body>
</HTML>
