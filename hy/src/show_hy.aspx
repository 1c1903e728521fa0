<%@ Page language="c#" Codebehind="show_hy.cs" AutoEventWireup="false" Inherits="hy.show_hy" %>
<%@ Register TagPrefix="uc1" TagName="logo_top" Src="usercontrol/logo_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="other_hf" Src="usercontrol/other_hf.ascx" %>
<%@ Register TagPrefix="uc1" TagName="mingpian" Src="usercontrol/mingpian.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>单位详细信息</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
		<script language="javascript">
		var shakeobj=null, shakestep=0, shaketimer=null;
		function init(which)
		{
			shakeobj=which;
			shakeobj.style.position="relative";
			shakeobj.style.left="0px";
		}
		function rattleimage()
		{
			if (shakeobj==null) return;
			shakeobj.style.left=(shakestep++ % 2 == 0 ? "2px" : "-2px");
			shaketimer=setTimeout("rattleimage()",50);
		}
		function stoprattle(which)
		{
			clearTimeout(shaketimer);
			which.style.left="0px";
			shakeobj=null;
		}
		</script>
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:logo_top id="logo_top1" runat="server"></uc1:logo_top>
			<uc1:other_hf id="Other_hf1" runat="server"></uc1:other_hf>
			<H3><asp:Label id="LabelD_qname" runat="server"></asp:Label></H3>
			<uc1:mingpian id="Mingpian1" runat="server"></uc1:mingpian>
			<asp:Panel id="galleryPanel" runat="server" Visible="False">
				<DIV id="ggcontent" runat="server"></DIV>
			</asp:Panel>
			<TABLE cellSpacing="0" cellPadding="3" width="100%" border="1">
				<TR>
					<TD width="120">所属行业：</TD>
					<TD><asp:Label id="LabelD_hy" runat="server"></asp:Label></TD>
				</TR>
				<TR>
					<TD>主营：</TD>
					<TD><asp:Label id="LabelD_zy" runat="server"></asp:Label></TD>
				</TR>
				<TR>
					<TD>经营范围：</TD>
					<TD><asp:Label id="LabelD_p_f" runat="server"></asp:Label></TD>
				</TR>
				<TR>
					<TD>地址：</TD>
					<TD><asp:Label id="LabelD_adr" runat="server"></asp:Label></TD>
				</TR>
				<TR>
					<TD>联系人：</TD>
					<TD><asp:Label id="LabelD_ren" runat="server"></asp:Label>&nbsp;<asp:Label id="LabelD_r_tel" runat="server"></asp:Label></TD>
				</TR>
				<TR>
					<TD>电话：</TD>
					<TD><asp:Label id="LabelD_tel" runat="server"></asp:Label></TD>
				</TR>
				<TR>
					<TD>传真：</TD>
					<TD><asp:Label id="LabelD_fax" runat="server"></asp:Label></TD>
				</TR>
				<TR>
					<TD>邮编：</TD>
					<TD><asp:Label id="LabelD_youbian" runat="server"></asp:Label></TD>
				</TR>
				<TR>
					<TD>其它联系方式：</TD>
					<TD><asp:Label id="LabelD_other_lx" runat="server"></asp:Label></TD>
				</TR>
				<TR>
					<TD>网址：</TD>
					<TD><asp:Label id="LabelD_web" runat="server"></asp:Label></TD>
				</TR>
				<TR>
					<TD>E-mail：</TD>
					<TD><asp:Label id="LabelD_email" runat="server"></asp:Label></TD>
				</TR>
				<TR>
					<TD>单位简介：</TD>
					<TD><asp:Label id="LabelD_content" runat="server"></asp:Label></TD>
				</TR>
			</TABLE>
			<asp:Panel id="Panel1" runat="server" Visible="False">
				<TABLE id="bumen" cellSpacing="0" cellPadding="3" border="1" runat="server">
					<TR>
						<TD>
							<asp:Repeater id="rbumen" runat="server">
								<HeaderTemplate>部门：<BR></HeaderTemplate>
								<ItemTemplate>
									<%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"b_name").ToString()) %>&nbsp;电话：<%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"b_tel").ToString()) %><BR>
								</ItemTemplate>
							</asp:Repeater>
						</TD>
					</TR>
				</TABLE>
			</asp:Panel>
			<asp:PlaceHolder id="PlaceHolder1" runat="server"></asp:PlaceHolder>
			<P><A href='hy_cp.aspx?cp_id=<%= Server.UrlEncode(Request.QueryString["id"]) %>'>本单位产品</A>
				<A href='hy_gq.aspx?gq_id=<%= Server.UrlEncode(Request.QueryString["id"]) %>'>本单位供求</A>
				<A href='hy_zp.aspx?zp_id=<%= Server.UrlEncode(Request.QueryString["id"]) %>'>本单位招聘</A>
				<A href='hy_zx.aspx?zx_id=<%= Server.UrlEncode(Request.QueryString["id"]) %>'>本单位资讯</A></P>
			<uc1:cxfoot id="Cxfoot1" runat="server"></uc1:cxfoot>
		</form>
	</body>
</HTML>
