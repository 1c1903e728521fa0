<%@ Page language="c#" Codebehind="add_dw.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.add_dw" %>
<%@ Register TagPrefix="uc1" TagName="hangye" Src="../usercontrol/hangye.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="DXControls" Assembly="DXControls" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>添加单位</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<asp:Panel id="preg2" runat="server">
				<TABLE cellSpacing="0" cellPadding="3" border="0">
					<TR>
						<TD colSpan="2">第一步：登录信息</TD>
					</TR>
					<TR>
						<TD>用户名：</TD>
						<TD><asp:TextBox id="txtname" runat="server"></asp:TextBox>
							<asp:RequiredFieldValidator id="rname" runat="server" ControlToValidate="txtname" ErrorMessage="请输入用户名">*</asp:RequiredFieldValidator>
							<asp:LinkButton id="checkuser" runat="server" CausesValidation="False">检查用户名</asp:LinkButton>
							<asp:Label id="errmessage" runat="server" ForeColor="Red"></asp:Label></TD>
					</TR>
					<TR>
						<TD>密　码：</TD>
						<TD><asp:TextBox id="txtpwd" runat="server"></asp:TextBox>
							<asp:RequiredFieldValidator id="rpwd" runat="server" ControlToValidate="txtpwd" ErrorMessage="请输入密码">*</asp:RequiredFieldValidator></TD>
					</TR>
					<TR>
						<TD>确认密码：</TD>
						<TD><asp:TextBox id="txtpwd2" runat="server"></asp:TextBox>
							<asp:CompareValidator id="cpwd" runat="server" ControlToValidate="txtpwd2" ControlToCompare="txtpwd" ErrorMessage="两次输入的密码不一致">*</asp:CompareValidator></TD>
					</TR>
					<TR>
						<TD>密码问题：</TD>
						<TD><asp:TextBox id="pwdw" runat="server"></asp:TextBox>
							<asp:RequiredFieldValidator id="wpwd" runat="server" ControlToValidate="pwdw" ErrorMessage="请输入密码问题">*</asp:RequiredFieldValidator></TD>
					</TR>
					<TR>
						<TD>问题答案：</TD>
						<TD><asp:TextBox id="pwda" runat="server"></asp:TextBox>
							<asp:RequiredFieldValidator id="dpwd" runat="server" ControlToValidate="pwda" ErrorMessage="请输入问题答案">*</asp:RequiredFieldValidator></TD>
					</TR>
					<TR>
						<TD colSpan="2"><asp:Button id="NextStepButton" runat="server" Text="下一步"></asp:Button></TD>
					</TR>
				</TABLE>
			</asp:Panel>
			<asp:Panel id="preg3" runat="server" Visible="False">
				<TABLE cellSpacing="0" cellPadding="3" border="0">
					<TR>
						<TD colSpan="2">第二步：单位信息</TD>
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
						<TD><asp:TextBox id="txtdwtel" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>传　真：</TD>
						<TD><asp:TextBox id="txtfax" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>网　址：</TD>
						<TD><asp:TextBox id="txtweb" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>联系人：</TD>
						<TD><asp:TextBox id="txtlxr" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>联系电话：</TD>
						<TD><asp:TextBox id="txtlxtel" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>电子邮件：</TD>
						<TD><asp:TextBox id="txtemail" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>其他联系方式：</TD>
						<TD><asp:DropDownList id="ddllxfs" runat="server">
								<asp:ListItem Value="QQ">QQ</asp:ListItem>
								<asp:ListItem Value="MSN">MSN</asp:ListItem>
								<asp:ListItem Value="手机">手机</asp:ListItem>
							</asp:DropDownList>
							<asp:TextBox id="txtolxfs" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>部　门：</TD>
						<TD>名称<asp:TextBox id="txtbuname" runat="server" Width="100px"></asp:TextBox>
							电话<asp:TextBox id="txtbutel" runat="server" Width="100px"></asp:TextBox>
							<asp:Button id="btnBumen" runat="server" Text="添加部门"></asp:Button>
							<asp:Table id="tbumen" runat="server"></asp:Table></TD>
					</TR>
					<TR>
						<TD>所属行业：</TD>
						<TD><uc1:hangye id="hangye1" runat="server"></uc1:hangye></TD>
					</TR>
					<TR>
						<TD>所在地区：</TD>
						<TD><asp:DropDownList id="ddladdress" runat="server"></asp:DropDownList></TD>
					</TR>
					<TR>
						<TD>主营产品：</TD>
						<TD><asp:TextBox id="txtdwzy" runat="server" Width="300px"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>服务范围：</TD>
						<TD><asp:TextBox id="txtdwfw" runat="server" Width="300px"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>单位介绍：</TD>
						<TD><cc1:DXTB id="txtContent" runat="server" Width="400px" Height="150px"></cc1:DXTB></TD>
					</TR>
					<TR>
						<TD colSpan="2"><asp:Button id="SubmitButton" runat="server" Text="提交"></asp:Button></TD>
					</TR>
				</TABLE>
			</asp:Panel>
		</form>
	</body>
</HTML>
