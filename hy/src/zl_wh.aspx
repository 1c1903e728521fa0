<%@ Page language="c#" Codebehind="zl_wh.aspx.cs" AutoEventWireup="false" Inherits="hy.CompanyProfileEditPage" %>
<%@ Register TagPrefix="uc1" TagName="logo_top" Src="usercontrol/logo_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="other_hf" Src="usercontrol/other_hf.ascx" %>
<%@ Register TagPrefix="uc1" TagName="hangye" Src="usercontrol/hangye.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>单位资料维护</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:logo_top id="logo_top1" runat="server"></uc1:logo_top>
			<uc1:other_hf id="Other_hf1" runat="server"></uc1:other_hf>
			<asp:Panel id="Panel1" runat="server">
				<TABLE cellSpacing="0" cellPadding="3" border="0">
					<TR>
						<TD>单位编号：</TD>
						<TD><asp:Label id="companyIdLabel" runat="server"></asp:Label></TD>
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
						<TD><asp:TextBox id="phoneBox" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>传　真：</TD>
						<TD><asp:TextBox id="faxBox" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>网　址：</TD>
						<TD><asp:TextBox id="webBox" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>联系人：</TD>
						<TD><asp:TextBox id="contactNameBox" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>联系电话：</TD>
						<TD><asp:TextBox id="contactPhoneBox" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>电子邮件：</TD>
						<TD><asp:TextBox id="txtemail" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD>其他联系方式：</TD>
						<TD><asp:DropDownList id="contactTypeList" runat="server">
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
						<TD><asp:TextBox id="txtDwContent" runat="server" Width="300px" TextMode="MultiLine" Rows="6"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD colSpan="2"><asp:Button id="saveButton" runat="server" Text="保存修改"></asp:Button></TD>
					</TR>
				</TABLE>
			</asp:Panel>
			<uc1:cxfoot id="Cxfoot1" runat="server"></uc1:cxfoot>
		</form>
	</body>
</HTML>
