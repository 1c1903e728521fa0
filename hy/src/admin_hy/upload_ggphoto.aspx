<%@ Page language="c#" Codebehind="upload_ggphoto.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.upload_ggphoto" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>上传广告图片</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" enctype="multipart/form-data" runat="server">
			<TABLE cellSpacing="0" cellPadding="3" border="0">
				<TR>
					<TD>广告图片：</TD>
					<TD><INPUT id="File1" type="file" runat="server">（只可以上传jpg、gif、bmp图片）</TD>
				</TR>
				<TR>
					<TD colSpan="2"><asp:Button id="Button1" runat="server" Text="上传图片"></asp:Button>
						<asp:Button id="Button2" runat="server" Text="清除图片"></asp:Button></TD>
				</TR>
			</TABLE>
		</form>
	</body>
</HTML>
