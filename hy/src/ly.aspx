<%@ Page language="c#" Codebehind="hy.cs" AutoEventWireup="false" Inherits="hy.MessageBoard" %>
<%@ Register TagPrefix="uc1" TagName="logo_top" Src="usercontrol/logo_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="other_hf" Src="usercontrol/other_hf.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>留言本</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:logo_top id="logo_top1" runat="server"></uc1:logo_top>
			<uc1:other_hf id="Other_hf1" runat="server"></uc1:other_hf>
			<asp:Panel id="FormPanel" runat="server">
				<TABLE cellSpacing="0" cellPadding="3" border="0">
					<TR>
						<TD><asp:Label id="labId" runat="server">留言编号：</asp:Label></TD>
						<TD><asp:TextBox id="txtId" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD><asp:Label id="labName" runat="server">姓　　名：</asp:Label></TD>
						<TD><asp:TextBox id="txtName" runat="server"></asp:TextBox>
							<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="请输入姓名">*</asp:RequiredFieldValidator></TD>
					</TR>
					<TR>
						<TD><asp:Label id="labGongSi" runat="server">单位名称：</asp:Label></TD>
						<TD><asp:TextBox id="txtGongSi" runat="server" Width="300px"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD><asp:Label id="labAddr" runat="server">地　　址：</asp:Label></TD>
						<TD><asp:TextBox id="txtAddr" runat="server" Width="300px"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD><asp:Label id="labEmail" runat="server">电子邮件：</asp:Label></TD>
						<TD><asp:TextBox id="txtEmail" runat="server"></asp:TextBox>
							<asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmail" ErrorMessage="电子邮件格式不正确" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*">*</asp:RegularExpressionValidator></TD>
					</TR>
					<TR>
						<TD><asp:Label id="labPhone" runat="server">电　　话：</asp:Label></TD>
						<TD><asp:TextBox id="txtPhone" runat="server"></asp:TextBox>
							<asp:RegularExpressionValidator id="RegularExpressionValidator2" runat="server" ControlToValidate="txtPhone" ErrorMessage="电话号码格式不正确" ValidationExpression="[0-9\-]{7,20}">*</asp:RegularExpressionValidator></TD>
					</TR>
					<TR>
						<TD><asp:Label id="labFax" runat="server">传　　真：</asp:Label></TD>
						<TD><asp:TextBox id="txtFax" runat="server"></asp:TextBox>
							<asp:RegularExpressionValidator id="RegularExpressionValidator3" runat="server" ControlToValidate="txtFax" ErrorMessage="传真号码格式不正确" ValidationExpression="[0-9\-]{7,20}">*</asp:RegularExpressionValidator></TD>
					</TR>
					<TR>
						<TD><asp:Label id="labDate" runat="server">留言时间：</asp:Label></TD>
						<TD><asp:TextBox id="txtDate" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD vAlign="top"><asp:Label id="labMemo" runat="server">留言内容：</asp:Label></TD>
						<TD><asp:TextBox id="txtMemo" runat="server" Width="300px" TextMode="MultiLine" Rows="6"></asp:TextBox>
							<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="txtMemo" ErrorMessage="请输入留言内容">*</asp:RequiredFieldValidator></TD>
					</TR>
					<TR>
						<TD colSpan="2" align="center"><asp:Button id="btnLiuYan" runat="server" Text="提交留言"></asp:Button>
							<asp:Button id="btnCancel" runat="server" Text="取消" CausesValidation="False"></asp:Button></TD>
					</TR>
				</TABLE>
			</asp:Panel>
			<asp:Label id="labInfo" runat="server"></asp:Label>
			<uc1:cxfoot id="Cxfoot1" runat="server"></uc1:cxfoot>
		</form>
	</body>
</HTML>
