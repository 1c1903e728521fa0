<%@ Control Language="c#" AutoEventWireup="false" Codebehind="RegistrationForm.ascx.cs" Inherits="hy.usercontrol.RegistrationForm" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<%@ Register TagPrefix="uc1" TagName="reg_daohang" Src="reg_daohang.ascx" %>
<%@ Register TagPrefix="uc1" TagName="hangye" Src="hangye.ascx" %>
<uc1:reg_daohang id="Reg_daohang1" runat="server"></uc1:reg_daohang>
<asp:Panel id="preg1" runat="server">
	<P>注册协议：请如实填写您单位的资料，本站只为已注册的单位提供发布产品、供求、招聘和资讯信息的服务，
		发布的信息须真实合法。</P>
	<P><asp:Button id="Button2" runat="server" Text="同意并继续" CausesValidation="False"></asp:Button></P>
</asp:Panel>
<asp:Panel id="preg2" runat="server" Visible="False">
	<TABLE cellSpacing="0" cellPadding="3" border="0">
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
			<TD colSpan="2"><asp:Button id="NextButton" runat="server" Text="下一步"></asp:Button></TD>
		</TR>
	</TABLE>
</asp:Panel>
<asp:Panel id="preg3" runat="server" Visible="False">
	<TABLE cellSpacing="0" cellPadding="3" border="0">
		<TR>
			<TD>单位全称：</TD>
			<TD><asp:TextBox id="txtDqname" runat="server" Width="300px"></asp:TextBox></TD>
		</TR>
		<TR>
			<TD>单位地址：</TD>
			<TD><asp:TextBox id="txtadr" runat="server" Width="300px"></asp:TextBox>
				<asp:RequiredFieldValidator id="radr" runat="server" ControlToValidate="txtadr" ErrorMessage="请输入单位地址">*</asp:RequiredFieldValidator></TD>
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
			<TD vAlign="top">单位介绍：</TD>
			<TD><asp:TextBox id="txtdwcontent" runat="server" Width="300px" TextMode="MultiLine" Rows="6"></asp:TextBox></TD>
		</TR>
		<TR>
			<TD vAlign="top">部　门：</TD>
			<TD>名称<asp:TextBox id="txtbuname" runat="server" Width="100px"></asp:TextBox>
				电话<asp:TextBox id="txtbutel" runat="server" Width="100px"></asp:TextBox>
				<asp:Button id="btnBumen" runat="server" Text="添加部门" CausesValidation="False"></asp:Button>
				<asp:Table id="tbumen" runat="server"></asp:Table></TD>
		</TR>
		<TR>
			<TD colSpan="2"><asp:Button id="SubmitButton" runat="server" Text="提交注册"></asp:Button></TD>
		</TR>
	</TABLE>
</asp:Panel>
<asp:Panel id="preg4" runat="server" Visible="False">
	<P>注册完成，欢迎您成为本站会员。</P>
	<P><asp:Button id="Button1" runat="server" Text="完成" CausesValidation="False"></asp:Button></P>
</asp:Panel>
