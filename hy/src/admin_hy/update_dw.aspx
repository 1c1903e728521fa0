<%@ Page language="c#" Codebehind="update_dw1.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.update_dw1" %>
<%@ Register TagPrefix="uc1" TagName="hangye" Src="../usercontrol/hangye.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="DXControls" Assembly="DXControls" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>修改单位信息</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<TABLE cellSpacing="0" cellPadding="3" border="0">
				<TR>
					<TD>单位关键词：</TD>
					<TD><asp:TextBox id="key" runat="server"></asp:TextBox>
						<asp:Button id="Button2" runat="server" Text="搜索单位"></asp:Button></TD>
				</TR>
			</TABLE>
			<DIV id="message" runat="server"></DIV>
			<asp:Panel id="Panel1" runat="server" Visible="False">
				<TABLE cellSpacing="0" cellPadding="3" border="0">
					<TR>
						<TD>单位编号：</TD>
						<TD><asp:Label id="CompanyIdLabel" runat="server"></asp:Label>
							<A href="update_name.aspx?id=<%=CompanyIdLabel.Text%>">修改用户名</A>
							<A href="update_pwd.aspx?id=<%=CompanyIdLabel.Text%>">修改密码</A>
							<A href="update_part.aspx?id=<%=CompanyIdLabel.Text%>">部门管理</A>
							<A href="update_dwsort.aspx?id=<%=CompanyIdLabel.Text%>">排名设置</A></TD>
					</TR>
					<TR>
						<TD>密码问题：</TD>
						<TD><asp:TextBox id="CompanyPasswordBox" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>问题答案：</TD>
						<TD><asp:TextBox id="AgentPasswordBox" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>单位全称：</TD>
						<TD><asp:TextBox id="txtDqname" runat="server" Width="300px"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>单位地址：</TD>
						<TD><asp:TextBox id="txtadr" runat="server" Width="300px"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>邮政编码：</TD>
						<TD><asp:TextBox id="txtyoubian" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>单位电话：</TD>
						<TD><asp:TextBox id="PhoneBox" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>传　真：</TD>
						<TD><asp:TextBox id="FaxBox" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>网　址：</TD>
						<TD><asp:TextBox id="WebsiteBox" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>联系人：</TD>
						<TD><asp:TextBox id="ContactPersonBox" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>联系电话：</TD>
						<TD><asp:TextBox id="ContactPhoneBox" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>电子邮件：</TD>
						<TD><asp:TextBox id="txtemail" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>其他联系方式：</TD>
						<TD><asp:DropDownList id="ContactTypeDropDown" runat="server">
								<asp:ListItem Value="QQ">QQ</asp:ListItem>
								<asp:ListItem Value="MSN">MSN</asp:ListItem>
								<asp:ListItem Value="手机">手机</asp:ListItem>
							</asp:DropDownList>
							<asp:TextBox id="OtherContactBox" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>所属行业：</TD>
						<TD><uc1:hangye id="Hangye1" runat="server"></uc1:hangye></TD>
					</TR>
					<TR>
						<TD>所在地区：</TD>
						<TD><asp:DropDownList id="ddladdress" runat="server"></asp:DropDownList></TD>
					</TR>
					<TR>
						<TD>主营产品：</TD>
						<TD><asp:TextBox id="IndustryBox" runat="server" Width="300px"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>服务范围：</TD>
						<TD><asp:TextBox id="ServiceScopeBox" runat="server" Width="300px"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>单位介绍：</TD>
						<TD><cc1:DXTB id="txtDwContent" runat="server" Width="400px" Height="150px"></cc1:DXTB></TD>
					</TR>
					<TR>
						<TD colSpan="2"><asp:Panel id="ExpiryPanel" runat="server" Visible="False">排名到期时间：<asp:Label id="jjdate" runat="server"></asp:Label></asp:Panel></TD>
					</TR>
					<TR>
						<TD colSpan="2"><asp:Button id="SaveButton" runat="server" Text="保存修改"></asp:Button>
							<asp:Button id="Button1" runat="server" Text="删除此单位"></asp:Button></TD>
					</TR>
				</TABLE>
			</asp:Panel>
		</form>
	</body>
</HTML>
