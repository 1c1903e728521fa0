<%@ Control Language="c#" AutoEventWireup="false" Codebehind="fuwu.ascx.cs" Inherits="hy.usercontrol.ServiceMenu" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<%@ Register TagPrefix="uc1" TagName="nologin" Src="nologin.ascx" %>
<%@ Register TagPrefix="uc1" TagName="yeslogin" Src="yeslogin.ascx" %>
<%@ Register TagPrefix="uc1" TagName="nocp" Src="NoCompanyPrompt.ascx" %>
<%@ Register TagPrefix="uc1" TagName="yescp" Src="yescp.ascx" %>
<%@ Register TagPrefix="uc1" TagName="nogq" Src="NoDemandPrompt.ascx" %>
<%@ Register TagPrefix="uc1" TagName="yesgq" Src="yesgq.ascx" %>
<%@ Register TagPrefix="uc1" TagName="nozp" Src="NoRecruitPrompt.ascx" %>
<%@ Register TagPrefix="uc1" TagName="yeszp" Src="yeszp.ascx" %>
<%@ Register TagPrefix="uc1" TagName="noxx" Src="noxx.ascx" %>
<%@ Register TagPrefix="uc1" TagName="yesxx" Src="yesxx.ascx" %>
<TABLE cellSpacing="0" cellPadding="4" border="0">
	<TR>
		<TD><uc1:nologin id="Nologin1" runat="server" Visible="False"></uc1:nologin>
			<uc1:yeslogin id="Yeslogin1" runat="server" Visible="False"></uc1:yeslogin></TD>
	</TR>
	<TR>
		<TD><uc1:nocp id="Nocp1" runat="server" Visible="False"></uc1:nocp>
			<uc1:yescp id="Yescp1" runat="server" Visible="False"></uc1:yescp></TD>
	</TR>
	<TR>
		<TD><uc1:nogq id="Nogq1" runat="server" Visible="False"></uc1:nogq>
			<uc1:yesgq id="Yesgq1" runat="server" Visible="False"></uc1:yesgq></TD>
	</TR>
	<TR>
		<TD><uc1:nozp id="Nozp1" runat="server" Visible="False"></uc1:nozp>
			<uc1:yeszp id="Yeszp1" runat="server" Visible="False"></uc1:yeszp></TD>
	</TR>
	<TR>
		<TD><uc1:noxx id="Noxx1" runat="server" Visible="False"></uc1:noxx>
			<uc1:yesxx id="Yesxx1" runat="server" Visible="False"></uc1:yesxx></TD>
	</TR>
</TABLE>
