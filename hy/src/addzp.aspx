<%@ Page language="c#" Codebehind="addzp.aspx.cs" AutoEventWireup="false" Inherits="hy.AddRecruitmentPage" %>
<%@ Register TagPrefix="uc1" TagName="logo_top" Src="usercontrol/logo_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="other_hf" Src="usercontrol/other_hf.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>发布招聘信息</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:logo_top id="logo_top1" runat="server"></uc1:logo_top>
			<uc1:other_hf id="Other_hf1" runat="server"></uc1:other_hf>
			<TABLE cellSpacing="0" cellPadding="3" border="0">
				<TR>
					<TD>招聘职位：</TD>
					<TD><asp:TextBox id="zptitle" runat="server" Width="300px"></asp:TextBox>
						<asp:RequiredFieldValidator id="TitleValidator" runat="server" ControlToValidate="zptitle" ErrorMessage="请输入招聘职位">*</asp:RequiredFieldValidator></TD>
				</TR>
				<TR>
					<TD vAlign="top">招聘要求：</TD>
					<TD><asp:TextBox id="txtZpContent" runat="server" Width="400px" TextMode="MultiLine" Rows="10"></asp:TextBox>
						<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="txtZpContent" ErrorMessage="请输入招聘要求">*</asp:RequiredFieldValidator></TD>
				</TR>
				<TR>
					<TD colSpan="2" align="center"><asp:Button id="Button1" runat="server" Text="提交"></asp:Button></TD>
				</TR>
			</TABLE>
			<uc1:cxfoot id="Cxfoot1" runat="server"></uc1:cxfoot>
		</form>
	</body>
</HTML>
