<%@ Page language="c#" Codebehind="show_zx.cs" AutoEventWireup="false" Inherits="hy.show_zx" %>
<%@ Register TagPrefix="uc1" TagName="logo_top" Src="usercontrol/logo_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="other_hf" Src="usercontrol/other_hf.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>查看信息</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:logo_top id="logo_top1" runat="server"></uc1:logo_top>
			<uc1:other_hf id="Other_hf1" runat="server"></uc1:other_hf>
			<asp:Panel id="Panel2" runat="server" Visible="False">
				<TABLE cellSpacing="0" cellPadding="3" width="100%" border="0">
					<TR>
						<TD vAlign="top" width="260">产品演示：<BR>
							<DIV id="ggcontent" runat="server"></DIV>
						</TD>
						<TD vAlign="top"><IFRAME src="show_content.aspx?type=cp&amp;id=<%=Server.UrlEncode(Request.QueryString["id"])%>" width="100%" height="400" frameBorder="0"></IFRAME></TD>
					</TR>
				</TABLE>
			</asp:Panel>
			<asp:Panel id="Panel1" runat="server" Visible="False">
				<IFRAME src="show_content.aspx?type=<%=Server.UrlEncode(Request.QueryString["type"])%>&amp;id=<%=Server.UrlEncode(Request.QueryString["id"])%>" width="100%" height="400" frameBorder="0"></IFRAME>
			</asp:Panel>
			<uc1:cxfoot id="Cxfoot1" runat="server"></uc1:cxfoot>
		</form>
	</body>
</HTML>
