<%@ Page language="c#" Codebehind="menu.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.admin_menu" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>管理菜单</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
		<base target="main">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server" target="_self">
			<TABLE cellSpacing="0" cellPadding="3" border="0">
				<TR><TD><B>系统</B></TD></TR>
				<TR><TD><A href="admin.aspx">服务器信息</A></TD></TR>
				<TR><TD><A href="admin_admin.aspx">管理员</A></TD></TR>
				<TR><TD><A href="backupdata.aspx">数据备份</A></TD></TR>
				<TR><TD><A href="BookPage.aspx">留言管理</A></TD></TR>
				<TR><TD><B>行业分类</B></TD></TR>
				<TR><TD><A href="admin_hangye.aspx">分类管理</A></TD></TR>
				<TR><TD><A href="add_first_class.aspx">添加一级分类</A></TD></TR>
				<TR><TD><A href="add_address.aspx">地区管理</A></TD></TR>
				<TR><TD><B>单位</B></TD></TR>
				<TR><TD><A href="add_dw.aspx">添加单位</A></TD></TR>
				<TR><TD><A href="update_dw.aspx">修改单位</A></TD></TR>
				<TR><TD><A href="addbumen.aspx">添加部门</A></TD></TR>
				<TR><TD><A href="update_jj.aspx">竞价排名</A></TD></TR>
				<TR><TD><A href="over_jj.aspx">过期竞价</A></TD></TR>
				<TR><TD><B>信息</B></TD></TR>
				<TR><TD><A href="add_cp.aspx">添加产品</A></TD></TR>
				<TR><TD><A href="update_cp.aspx">修改产品</A></TD></TR>
				<TR><TD><A href="add_gq.aspx">添加供求</A></TD></TR>
				<TR><TD><A href="update_gq.aspx">修改供求</A></TD></TR>
				<TR><TD><A href="add_zp.aspx">添加招聘</A></TD></TR>
				<TR><TD><A href="update_zp.aspx">修改招聘</A></TD></TR>
				<TR><TD><A href="addzx.aspx">添加资讯</A></TD></TR>
				<TR><TD><A href="updatezx.aspx">修改资讯</A></TD></TR>
				<TR><TD><B>广告</B></TD></TR>
				<TR><TD><A href="add_gg.aspx">添加广告</A></TD></TR>
				<TR><TD><A href="update_you.aspx">修改广告</A></TD></TR>
				<TR><TD><A href="over_gg.aspx">过期广告</A></TD></TR>
				<TR><TD><B>首页</B></TD></TR>
				<TR><TD><A href="update_indexdw.aspx">首页热门词</A></TD></TR>
				<TR><TD><A href="update_indexzx.aspx">资讯热门词</A></TD></TR>
				<TR><TD><A href="writeW.aspx">首页内容</A></TD></TR>
				<TR><TD><asp:LinkButton id="loginout" runat="server" target="_self">退出</asp:LinkButton></TD></TR>
			</TABLE>
		</form>
	</body>
</HTML>
