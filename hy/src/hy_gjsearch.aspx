<%@ Page language="c#" Codebehind="hy_gjsearch.aspx.cs" AutoEventWireup="false" Inherits="hy.hy_gjsearch" %>
<%@ Register TagPrefix="uc1" TagName="logo_top" Src="usercontrol/logo_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="hangye" Src="usercontrol/hangye.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>高级搜索</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:logo_top id="logo_top1" runat="server"></uc1:logo_top>
			<asp:Panel id="Panel1" runat="server">
				<TABLE cellSpacing="0" cellPadding="3" border="0">
					<TR>
						<TD colSpan="2"><asp:LinkButton id="Linkbutton3" runat="server" CausesValidation="False" ForeColor="Blue">关键词搜索</asp:LinkButton>&nbsp;|&nbsp;
							<asp:LinkButton id="LinkButton2" runat="server" CausesValidation="False">按行业搜索</asp:LinkButton></TD>
					</TR>
					<TR>
						<TD>关键词：</TD>
						<TD><asp:TextBox id="key" runat="server" Width="200px"></asp:TextBox>
							<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="key" ErrorMessage="请输入关键词">*</asp:RequiredFieldValidator></TD>
					</TR>
					<TR>
						<TD vAlign="top">地区：</TD>
						<TD><asp:ListBox id="lbAddress" runat="server" SelectionMode="Multiple" Rows="6" Width="200px"></asp:ListBox>（按住Ctrl可多选）</TD>
					</TR>
					<TR>
						<TD>搜索：</TD>
						<TD><asp:RadioButton id="IndustryOption" runat="server" GroupName="lb" Text="企业" Checked="True"></asp:RadioButton>
							<asp:RadioButton id="ProductOption" runat="server" GroupName="lb" Text="产品"></asp:RadioButton>
							<asp:RadioButton id="SupplyOption" runat="server" GroupName="lb" Text="供求"></asp:RadioButton>
							<asp:RadioButton id="RecruitOption" runat="server" GroupName="lb" Text="招聘"></asp:RadioButton>
							<asp:RadioButton id="DecorOption" runat="server" GroupName="lb" Text="资讯"></asp:RadioButton></TD>
					</TR>
					<TR>
						<TD colSpan="2" align="center"><asp:Button id="Button1" runat="server" Text="搜索"></asp:Button>
							<asp:Label id="error" runat="server" Visible="False" ForeColor="Red"></asp:Label></TD>
					</TR>
				</TABLE>
			</asp:Panel>
			<asp:Panel id="Panel2" runat="server" Visible="False">
				<TABLE cellSpacing="0" cellPadding="3" border="0">
					<TR>
						<TD colSpan="2"><asp:LinkButton id="LinkButton1" runat="server" CausesValidation="False">关键词搜索</asp:LinkButton>&nbsp;|&nbsp;
							<asp:LinkButton id="Linkbutton4" runat="server" CausesValidation="False" ForeColor="Blue">按行业搜索</asp:LinkButton></TD>
					</TR>
					<TR>
						<TD>行业：</TD>
						<TD><uc1:hangye id="hangye1" runat="server"></uc1:hangye></TD>
					</TR>
					<TR>
						<TD>关键词：</TD>
						<TD><asp:TextBox id="AddressKey" runat="server" Width="200px"></asp:TextBox>（可不填）</TD>
					</TR>
					<TR>
						<TD vAlign="top">地区：</TD>
						<TD><asp:ListBox id="lbAddress1" runat="server" SelectionMode="Multiple" Rows="6" Width="200px"></asp:ListBox>（按住Ctrl可多选）</TD>
					</TR>
					<TR>
						<TD colSpan="2" align="center"><asp:Button id="Button2" runat="server" Text="搜索" CausesValidation="False"></asp:Button>
							<asp:Label id="error1" runat="server" Visible="False" ForeColor="Red"></asp:Label></TD>
					</TR>
				</TABLE>
			</asp:Panel>
			<uc1:cxfoot id="Cxfoot1" runat="server"></uc1:cxfoot>
		</form>
	</body>
</HTML>
