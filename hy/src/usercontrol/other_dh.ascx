<%@ Control Language="c#" AutoEventWireup="false" Codebehind="other_dh.ascx.cs" Inherits="hy.usercontrol.other_dh" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<TABLE cellSpacing="0" cellPadding="4" border="0">
	<TR>
		<TD><asp:HyperLink id="HomeLink" runat="server" NavigateUrl="../hy_hy.aspx">企业单位</asp:HyperLink></TD>
		<TD><asp:HyperLink id="DemandLink" runat="server" NavigateUrl="../hy_gq.aspx">供求信息</asp:HyperLink></TD>
		<TD><asp:HyperLink id="ProductLink" runat="server" NavigateUrl="../hy_cp.aspx">产品信息</asp:HyperLink></TD>
		<TD><asp:HyperLink id="PageLink" runat="server" NavigateUrl="../hy_zp.aspx">招聘信息</asp:HyperLink></TD>
		<TD><asp:HyperLink id="ConsultLink" runat="server" NavigateUrl="../hy_zx.aspx">行业资讯</asp:HyperLink></TD>
		<TD><asp:Label id="InfoLabel" runat="server"></asp:Label></TD>
	</TR>
</TABLE>
