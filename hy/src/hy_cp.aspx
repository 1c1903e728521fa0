<%@ Page language="c#" Codebehind="hy_cp.aspx.cs" AutoEventWireup="false" Inherits="hy.MemberProductsPage" %>
<%@ Register TagPrefix="uc1" TagName="logo_top" Src="usercontrol/logo_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="other_dh" Src="usercontrol/other_dh.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>产品信息</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:logo_top id="logo_top1" runat="server"></uc1:logo_top>
			<uc1:other_dh id="Other_dh1" runat="server"></uc1:other_dh>
			<asp:Label id="LabelKey" runat="server"></asp:Label>
			<asp:DataList id="DataList1" runat="server" Width="100%">
				<ItemTemplate>
					<A href='show_zx.aspx?id=<%# DataBinder.Eval(Container.DataItem,"cp_id") %>&amp;type=cp' target="_blank"><%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"cp_title").ToString()) %></A>
					(<%# DataBinder.Eval(Container.DataItem,"cp_date") %>)
					<A href='show_hy.aspx?id=<%# DataBinder.Eval(Container.DataItem,"d_id") %>' target="_blank"><%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"d_qname").ToString()) %></A>
				</ItemTemplate>
			</asp:DataList>
			<TABLE cellSpacing="0" cellPadding="3" width="100%" border="0">
				<TR>
					<TD align="center"><asp:Label id="label2" runat="server"></asp:Label>&nbsp;<asp:Label id="lbel1" runat="server"></asp:Label>
						<asp:LinkButton id="lbnFirstPage" runat="server" CommandName="first">首页</asp:LinkButton>
						<asp:LinkButton id="lbnPrevPage" runat="server" CommandName="prev">上一页</asp:LinkButton>
						<asp:LinkButton id="lbnNextPage" runat="server" CommandName="next">下一页</asp:LinkButton>
						<asp:LinkButton id="lbnLastPage" runat="server" CommandName="last">尾页</asp:LinkButton>
						第<asp:TextBox id="lblCurrentPage" runat="server" Width="30px"></asp:TextBox>页
						<asp:LinkButton id="GoButton" runat="server" CommandName="go">转到</asp:LinkButton></TD>
				</TR>
			</TABLE>
			<uc1:cxfoot id="Cxfoot1" runat="server"></uc1:cxfoot>
		</form>
	</body>
</HTML>
