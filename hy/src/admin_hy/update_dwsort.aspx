<%@ Page language="c#" Codebehind="update_dwsort.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.update_dwsort" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>排名设置</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<TABLE cellSpacing="0" cellPadding="3" border="0">
				<TR>
					<TD>排名：</TD>
					<TD><asp:TextBox id="txtSort" runat="server" Width="60px"></asp:TextBox></TD>
				</TR>
				<TR>
					<TD>到期时间：</TD>
					<TD><asp:TextBox id="jj_date" runat="server"></asp:TextBox></TD>
				</TR>
				<TR>
					<TD colSpan="2"><asp:Button id="Button1" runat="server" Text="修改"></asp:Button></TD>
				</TR>
			</TABLE>
		</form>
	</body>
</HTML>
