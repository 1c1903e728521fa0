<%@ Page language="c#" Codebehind="update_gq.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.update_gq" %>
<%@ Register TagPrefix="cc1" Namespace="DXControls" Assembly="DXControls" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>修改供求信息</title>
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
					<TD><asp:TextBox id="CompanyIdBox" runat="server"></asp:TextBox>
						<asp:RegularExpressionValidator id="RegularExpressionValidator2" runat="server" ControlToValidate="CompanyIdBox" ErrorMessage="单位编号应为数字" ValidationExpression="\d+">*</asp:RegularExpressionValidator>
						<asp:Button id="Button3" runat="server" Text="查看此单位的供求信息"></asp:Button></TD>
				</TR>
				<TR>
					<TD colSpan="2"><SPAN id="Span2" runat="server"></SPAN></TD>
				</TR>
				<TR>
					<TD>供求编号：</TD>
					<TD><asp:TextBox id="zxid" runat="server"></asp:TextBox>
						<asp:Button id="RefreshButton" runat="server" Text="修改此供求信息"></asp:Button></TD>
				</TR>
			</TABLE>
			<asp:Panel id="Panel1" runat="server" Visible="False">
				<TABLE cellSpacing="0" cellPadding="3" border="0">
					<TR>
						<TD>供求标题：</TD>
						<TD><asp:TextBox id="txtGqTitle" runat="server" Width="300px"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>推荐：</TD>
						<TD><asp:DropDownList id="ddlFlag" runat="server">
								<asp:ListItem Value="0">普通</asp:ListItem>
								<asp:ListItem Value="1">推荐</asp:ListItem>
							</asp:DropDownList></TD>
					</TR>
					<TR>
						<TD>供求内容：</TD>
						<TD><cc1:DXTB id="txtGqContent" runat="server" Width="500px" Height="200px"></cc1:DXTB></TD>
					</TR>
					<TR>
						<TD colSpan="2"><asp:Button id="Button4" runat="server" Text="保存修改"></asp:Button>
							<asp:Button id="Button1" runat="server" Text="删除此供求信息"></asp:Button></TD>
					</TR>
				</TABLE>
			</asp:Panel>
		</form>
	</body>
</HTML>
