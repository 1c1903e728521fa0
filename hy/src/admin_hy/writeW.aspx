<%@ Page language="c#" Codebehind="writeW.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.writeW" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>首页公告</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<TABLE cellSpacing="0" cellPadding="3" border="0">
				<TR>
					<TD><asp:TextBox id="txtContent" runat="server" TextMode="MultiLine" Width="600px" Height="300px"></asp:TextBox></TD>
				</TR>
				<TR>
					<TD><asp:Button id="Button1" runat="server" Text="保存修改"></asp:Button>
						<asp:Button id="Button2" runat="server" Text="恢复原始内容"></asp:Button></TD>
				</TR>
			</TABLE>
		</form>
	</body>
</HTML>
