<%@ Page language="c#" Codebehind="addzx.aspx.cs" AutoEventWireup="false" Inherits="hy.AddNewsPage" %>
<%@ Register TagPrefix="uc1" TagName="logo_top" Src="usercontrol/logo_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="other_hf" Src="usercontrol/other_hf.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>发布资讯信息</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:logo_top id="logo_top1" runat="server"></uc1:logo_top>
			<uc1:other_hf id="Other_hf1" runat="server"></uc1:other_hf>
			<TABLE cellSpacing="0" cellPadding="3" border="0">
				<TR>
					<TD>资讯标题：</TD>
					<TD><asp:TextBox id="zxtitle" runat="server" Width="300px"></asp:TextBox>
						<asp:RequiredFieldValidator id="TitleValidator" runat="server" ControlToValidate="zxtitle" ErrorMessage="请输入资讯标题">*</asp:RequiredFieldValidator></TD>
				</TR>
				<TR>
					<TD vAlign="top">资讯内容：</TD>
					<TD><asp:TextBox id="txtZxContent" runat="server" Width="400px" TextMode="MultiLine" Rows="10"></asp:TextBox>
						<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="txtZxContent" ErrorMessage="请输入资讯内容">*</asp:RequiredFieldValidator></TD>
				</TR>
				<TR>
					<TD colSpan="2" align="center"><asp:Button id="Button1" runat="server" Text="提交"></asp:Button></TD>
				</TR>
			</TABLE>
			<uc1:cxfoot id="Cxfoot1" runat="server"></uc1:cxfoot>
		</form>
	</body>
</HTML>
