<%@ Page language="c#" Codebehind="hy_gg.aspx.cs" AutoEventWireup="false" Inherits="hy.MemberAdsPage" %>
<%@ Register TagPrefix="uc1" TagName="logo_top" Src="usercontrol/logo_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>会员广告</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:logo_top id="logo_top1" runat="server"></uc1:logo_top>
			<TABLE cellSpacing="0" cellPadding="3" width="100%" border="0">
				<TR>
					<TD><asp:LinkButton id="LinkButton1" runat="server">图片广告</asp:LinkButton>&nbsp;|&nbsp;
						<asp:LinkButton id="LinkButton2" runat="server">文字广告</asp:LinkButton></TD>
					<TD align="right"><asp:HyperLink id="AdLink" runat="server" NavigateUrl="ly.aspx">我要发布广告</asp:HyperLink></TD>
				</TR>
			</TABLE>
			<asp:Panel id="photoGg" runat="server">
				<asp:DataList id="DataList1" runat="server" Width="100%" RepeatColumns="4" RepeatDirection="Horizontal">
					<ItemTemplate>
						<A href='show_hy.aspx?id=<%# DataBinder.Eval(Container.DataItem,"d_id") %>' target="_blank"><IMG src='gg_images/<%# DataBinder.Eval(Container.DataItem,"gg_image") %>' width="150" height="100" border="0"></A><BR>
						<A href='show_hy.aspx?id=<%# DataBinder.Eval(Container.DataItem,"d_id") %>' target="_blank"><%# Server.HtmlEncode(checkdw(DataBinder.Eval(Container.DataItem,"d_id").ToString())) %></A>
					</ItemTemplate>
				</asp:DataList>
			</asp:Panel>
			<asp:Panel id="fontGg" runat="server" Visible="False">
				<asp:DataList id="DataList2" runat="server" Width="100%">
					<ItemTemplate>
						<A href='show_hy.aspx?id=<%# DataBinder.Eval(Container.DataItem,"d_id") %>' target="_blank"><%# Server.HtmlEncode(jiquString(DataBinder.Eval(Container.DataItem,"gg_content").ToString())) %></A>
						(<%# Server.HtmlEncode(checkdw(DataBinder.Eval(Container.DataItem,"d_id").ToString())) %>)
					</ItemTemplate>
				</asp:DataList>
			</asp:Panel>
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
