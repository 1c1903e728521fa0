<%@ Control Language="c#" AutoEventWireup="false" Codebehind="login.ascx.cs" Inherits="hy.usercontrol.login" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<asp:Panel id="panellogin" runat="server" Visible="False">
	<TABLE cellSpacing="0" cellPadding="3" border="0">
		<TR>
			<TD>用户名：</TD>
			<TD><asp:TextBox id="txtName" runat="server" Width="120px"></asp:TextBox>
				<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="请输入用户名">*</asp:RequiredFieldValidator></TD>
		</TR>
		<TR>
			<TD>密　码：</TD>
			<TD><asp:TextBox id="txtPwd" runat="server" Width="120px" TextMode="Password"></asp:TextBox>
				<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="txtPwd" ErrorMessage="请输入密码">*</asp:RequiredFieldValidator></TD>
		</TR>
		<TR>
			<TD>验证码：</TD>
			<TD><asp:TextBox id="rndnumber" runat="server" Width="60px" MaxLength="5"></asp:TextBox>
				<asp:Image id="rndimage" runat="server" ImageUrl="~/gif.aspx" Width="70px" Height="22px" AlternateText="验证码"></asp:Image></TD>
		</TR>
		<TR>
			<TD colSpan="2"><asp:CheckBox id="RememberMe" runat="server" Text="记住我"></asp:CheckBox>
				<asp:Button id="Login_button" runat="server" Text="登录"></asp:Button>
				<A href="qupwd.aspx">忘记密码</A> <A href="user_reg.aspx">注册</A></TD>
		</TR>
		<TR>
			<TD colSpan="2"><asp:Label id="result" runat="server" Visible="False"></asp:Label></TD>
		</TR>
	</TABLE>
</asp:Panel>
<asp:Panel id="PanelTrue" runat="server" Visible="False">
	欢迎您，<asp:Label id="username" runat="server"></asp:Label>
	<asp:LinkButton id="LinkButton1" runat="server" CausesValidation="False">会员服务</asp:LinkButton>
	<asp:LinkButton id="loginout" runat="server" CausesValidation="False">退出登录</asp:LinkButton>
</asp:Panel>
