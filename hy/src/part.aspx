<%@ Page language="c#" Codebehind="part.aspx.cs" AutoEventWireup="false" Inherits="hy.update_part" %>
<%@ Register TagPrefix="uc1" TagName="logo_top" Src="usercontrol/logo_top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="other_hf" Src="usercontrol/other_hf.ascx" %>
<%@ Register TagPrefix="uc1" TagName="cxfoot" Src="usercontrol/cxfoot.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>部门维护</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:logo_top id="logo_top1" runat="server"></uc1:logo_top>
			<uc1:other_hf id="Other_hf1" runat="server"></uc1:other_hf>
			<asp:Panel id="Panel1" runat="server">
				<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" CellPadding="3">
					<Columns>
						<asp:BoundColumn DataField="b_id" ReadOnly="True" HeaderText="编号"></asp:BoundColumn>
						<asp:BoundColumn DataField="b_name" HeaderText="部门名称"></asp:BoundColumn>
						<asp:BoundColumn DataField="b_tel" HeaderText="部门电话"></asp:BoundColumn>
						<asp:EditCommandColumn ButtonType="LinkButton" UpdateText="更新" CancelText="取消" EditText="编辑"></asp:EditCommandColumn>
						<asp:ButtonColumn Text="删除" CommandName="Delete"></asp:ButtonColumn>
					</Columns>
				</asp:DataGrid>
				<asp:LinkButton id="LinkButton1" runat="server" CausesValidation="False">添加部门</asp:LinkButton>
			</asp:Panel>
			<asp:Panel id="Panel2" runat="server" Visible="False">
				<TABLE cellSpacing="0" cellPadding="3" border="0">
					<TR>
						<TD>部门名称：</TD>
						<TD><asp:TextBox id="departmentNameBox" runat="server"></asp:TextBox>
							<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="departmentNameBox" ErrorMessage="请输入部门名称">*</asp:RequiredFieldValidator></TD>
					</TR>
					<TR>
						<TD>部门电话：</TD>
						<TD><asp:TextBox id="txttel" runat="server"></asp:TextBox>
							<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="txttel" ErrorMessage="请输入部门电话">*</asp:RequiredFieldValidator></TD>
					</TR>
					<TR>
						<TD colSpan="2"><asp:Button id="Button1" runat="server" Text="保存"></asp:Button></TD>
					</TR>
				</TABLE>
			</asp:Panel>
			<uc1:cxfoot id="Cxfoot1" runat="server"></uc1:cxfoot>
		</form>
	</body>
</HTML>
