<%@ Page language="c#" Codebehind="update_you.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.update_you" %>
<%@ Register TagPrefix="cc1" Namespace="DXControls" Assembly="DXControls" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>修改广告</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<TABLE cellSpacing="0" cellPadding="3" border="0">
				<TR>
					<TD><asp:TextBox id="txtKey" runat="server"></asp:TextBox>
						<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="txtKey" ErrorMessage="请输入要查找的内容">*</asp:RequiredFieldValidator>
						<asp:RadioButton id="rbContent" runat="server" GroupName="sk" Text="按关键词或内容" Checked="True"></asp:RadioButton>
						<asp:RadioButton id="rbKey" runat="server" GroupName="sk" Text="按广告编号"></asp:RadioButton>
						<asp:RadioButton id="rbIdKey" runat="server" GroupName="sk" Text="按单位编号"></asp:RadioButton>
						<asp:Button id="Button1" runat="server" Text="查找广告"></asp:Button></TD>
				</TR>
				<TR>
					<TD><DIV id="message" runat="server"></DIV></TD>
				</TR>
			</TABLE>
			<asp:Panel id="Panel1" runat="server" Visible="False">
				<TABLE cellSpacing="0" cellPadding="3" border="0">
					<TR>
						<TD>广告编号：</TD>
						<TD><asp:Label id="gg_id" runat="server"></asp:Label></TD>
					</TR>
					<TR>
						<TD>广告图片：</TD>
						<TD><asp:Label id="lbPhoto" runat="server"></asp:Label>
							<A href="upload_ggphoto.aspx?id=<%=gg_id.Text%>"><asp:Label id="hy" runat="server"></asp:Label></A></TD>
					</TR>
					<TR>
						<TD>广告关键词：</TD>
						<TD><asp:TextBox id="ggkey" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>排序：</TD>
						<TD><asp:TextBox id="gg_order" runat="server" Width="60px"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>显示方式：</TD>
						<TD><asp:DropDownList id="gg_flag" runat="server">
								<asp:ListItem Value="0">按关键词显示</asp:ListItem>
								<asp:ListItem Value="1">总是显示</asp:ListItem>
							</asp:DropDownList></TD>
					</TR>
					<TR>
						<TD>到期时间：</TD>
						<TD><asp:TextBox id="gg_date" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>广告内容：</TD>
						<TD><cc1:DXTB id="txtContent" runat="server" Width="500px" Height="200px"></cc1:DXTB></TD>
					</TR>
					<TR>
						<TD colSpan="2"><asp:Button id="Button3" runat="server" Text="保存修改" CausesValidation="False"></asp:Button>
							<asp:Button id="Button2" runat="server" Text="删除此广告" CausesValidation="False"></asp:Button></TD>
					</TR>
				</TABLE>
			</asp:Panel>
		</form>
	</body>
</HTML>
