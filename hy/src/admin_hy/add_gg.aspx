<%@ Page language="c#" Codebehind="add_gg.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.add_gg" %>
<%@ Register TagPrefix="cc1" Namespace="DXControls" Assembly="DXControls" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>添加广告</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" enctype="multipart/form-data" runat="server">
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
					<TD>广告图片：</TD>
					<TD><INPUT id="File1" type="file" runat="server">（不选图片即为文字广告；只可以上传jpg、gif、bmp图片）</TD>
				</TR>
				<TR>
					<TD>广告关键词：</TD>
					<TD><asp:TextBox id="ggkey" runat="server"></asp:TextBox></TD>
				</TR>
				<TR>
					<TD>排序：</TD>
					<TD><asp:TextBox id="gg_order" runat="server" Width="60px">0</asp:TextBox>
						<asp:RequiredFieldValidator id="rggorder" runat="server" ControlToValidate="gg_order" ErrorMessage="请输入排序">*</asp:RequiredFieldValidator>
						<asp:RegularExpressionValidator id="rgg_order" runat="server" ControlToValidate="gg_order" ErrorMessage="排序应为数字" ValidationExpression="\d+">*</asp:RegularExpressionValidator></TD>
				</TR>
				<TR>
					<TD>显示方式：</TD>
					<TD><asp:DropDownList id="gg_flag" runat="server">
							<asp:ListItem Value="0">按关键词显示</asp:ListItem>
							<asp:ListItem Value="1">总是显示</asp:ListItem>
						</asp:DropDownList></TD>
				</TR>
				<TR>
					<TD>广告期限：</TD>
					<TD><asp:TextBox id="gg_date" runat="server" Width="60px"></asp:TextBox>个月
						<asp:RequiredFieldValidator id="rgg_date" runat="server" ControlToValidate="gg_date" ErrorMessage="请输入广告期限">*</asp:RequiredFieldValidator>
						<asp:RegularExpressionValidator id="egg_date" runat="server" ControlToValidate="gg_date" ErrorMessage="广告期限应为数字" ValidationExpression="\d+">*</asp:RegularExpressionValidator></TD>
				</TR>
				<TR>
					<TD>广告内容：</TD>
					<TD><cc1:DXTB id="txtContent" runat="server" Width="500px" Height="200px"></cc1:DXTB></TD>
				</TR>
				<TR>
					<TD colSpan="2"><asp:Button id="Button1" runat="server" Text="添加广告"></asp:Button></TD>
				</TR>
			</TABLE>
		</form>
	</body>
</HTML>
