<%@ Page language="c#" Codebehind="add_zp.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.add_zp" %>
<%@ Register TagPrefix="cc1" Namespace="DXControls" Assembly="DXControls" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>添加招聘信息</title>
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
					<TD><asp:TextBox id="d_id" runat="server"></asp:TextBox>
						<asp:RequiredFieldValidator id="rkey" runat="server" ControlToValidate="d_id" ErrorMessage="请输入单位编号">*</asp:RequiredFieldValidator>
						<asp:RegularExpressionValidator id="RegularExpressionValidator2" runat="server" ControlToValidate="d_id" ErrorMessage="单位编号应为数字" ValidationExpression="\d+">*</asp:RegularExpressionValidator></TD>
				</TR>
				<TR>
					<TD>招聘职位：</TD>
					<TD><asp:TextBox id="zptitle" runat="server" Width="300px"></asp:TextBox>
						<asp:RequiredFieldValidator id="rggorder" runat="server" ControlToValidate="zptitle" ErrorMessage="请输入标题">*</asp:RequiredFieldValidator></TD>
				</TR>
				<TR>
					<TD>推荐：</TD>
					<TD><asp:DropDownList id="ddlFlag" runat="server">
							<asp:ListItem Value="0">普通</asp:ListItem>
							<asp:ListItem Value="1">推荐</asp:ListItem>
						</asp:DropDownList></TD>
				</TR>
				<TR>
					<TD>招聘内容：</TD>
					<TD><cc1:DXTB id="txtZpContent" runat="server" Width="500px" Height="200px"></cc1:DXTB></TD>
				</TR>
				<TR>
					<TD colSpan="2"><asp:Button id="Button1" runat="server" Text="添加招聘信息"></asp:Button></TD>
				</TR>
			</TABLE>
		</form>
	</body>
</HTML>
