<%@ Page language="c#" Codebehind="update_cp.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.update_cp" %>
<%@ Register TagPrefix="cc1" Namespace="DXControls" Assembly="DXControls" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>修改产品</title>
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
					<TD><asp:TextBox id="CompanyIdBox" runat="server"></asp:TextBox>
						<asp:RegularExpressionValidator id="RegularExpressionValidator2" runat="server" ControlToValidate="CompanyIdBox" ErrorMessage="单位编号应为数字" ValidationExpression="\d+">*</asp:RegularExpressionValidator>
						<asp:Button id="Button3" runat="server" Text="查看此单位的产品"></asp:Button></TD>
				</TR>
				<TR>
					<TD colSpan="2"><SPAN id="Span2" runat="server"></SPAN></TD>
				</TR>
				<TR>
					<TD>产品编号：</TD>
					<TD><asp:TextBox id="zxid" runat="server"></asp:TextBox>
						<asp:Button id="RefreshButton" runat="server" Text="修改此产品"></asp:Button></TD>
				</TR>
			</TABLE>
			<asp:Panel id="Panel1" runat="server" Visible="False">
				<TABLE cellSpacing="0" cellPadding="3" border="0">
					<TR>
						<TD>产品名称：</TD>
						<TD><asp:TextBox id="txtCpTitle" runat="server" Width="300px"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>更换图片：</TD>
						<TD><INPUT id="p_photo" type="file" runat="server"></TD>
					</TR>
					<TR>
						<TD>推荐：</TD>
						<TD><asp:DropDownList id="ddlFlag" runat="server">
								<asp:ListItem Value="0">普通</asp:ListItem>
								<asp:ListItem Value="1">推荐</asp:ListItem>
							</asp:DropDownList></TD>
					</TR>
					<TR>
						<TD>产品介绍：</TD>
						<TD><cc1:DXTB id="txtCpContent" runat="server" Width="500px" Height="200px"></cc1:DXTB></TD>
					</TR>
					<TR>
						<TD colSpan="2"><asp:Button id="Button4" runat="server" Text="保存修改"></asp:Button>
							<asp:Button id="Button1" runat="server" Text="删除此产品"></asp:Button></TD>
					</TR>
				</TABLE>
			</asp:Panel>
		</form>
	</body>
</HTML>
