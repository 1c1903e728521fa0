<%@ Page language="c#" Codebehind="update_jj.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.update_jj" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>竞价排名</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<TABLE cellSpacing="0" cellPadding="3" border="0">
				<TR>
					<TD>单位关键词：</TD>
					<TD><asp:TextBox id="key" runat="server"></asp:TextBox>
						<asp:Button id="Button2" runat="server" Text="搜索单位" CausesValidation="False"></asp:Button></TD>
				</TR>
				<TR>
					<TD colSpan="2"><DIV id="message" runat="server"></DIV></TD>
				</TR>
				<TR>
					<TD>单位编号：</TD>
					<TD><asp:TextBox id="d_id" runat="server" Width="60px"></asp:TextBox>
						<asp:RequiredFieldValidator id="rkey" runat="server" ControlToValidate="d_id" ErrorMessage="请输入单位编号">*</asp:RequiredFieldValidator>
						<asp:RegularExpressionValidator id="RegularExpressionValidator2" runat="server" ControlToValidate="d_id" ErrorMessage="单位编号只能是数字" ValidationExpression="\d+">单位编号只能是数字</asp:RegularExpressionValidator></TD>
				</TR>
				<TR>
					<TD>排名：</TD>
					<TD><asp:TextBox id="d_sort" runat="server" Width="60px"></asp:TextBox>
						<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="d_sort" ErrorMessage="请输入排名">*</asp:RequiredFieldValidator>
						<asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="d_sort" ErrorMessage="排名只能是数字" ValidationExpression="\d+">排名只能是数字</asp:RegularExpressionValidator></TD>
				</TR>
				<TR>
					<TD>期限(月)：</TD>
					<TD><asp:TextBox id="gg_date" runat="server" Width="60px"></asp:TextBox>
						<asp:RequiredFieldValidator id="rgg_date" runat="server" ControlToValidate="gg_date" ErrorMessage="请输入月数">*</asp:RequiredFieldValidator>
						<asp:RegularExpressionValidator id="egg_date" runat="server" ControlToValidate="gg_date" ErrorMessage="月数只能是数字" ValidationExpression="\d+">月数只能是数字</asp:RegularExpressionValidator></TD>
				</TR>
				<TR>
					<TD colSpan="2"><asp:Button id="Button1" runat="server" Text="确定"></asp:Button></TD>
				</TR>
			</TABLE>
		</form>
	</body>
</HTML>
