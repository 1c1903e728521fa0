<%@ Page language="c#" Codebehind="admin.aspx.cs" AutoEventWireup="false" Inherits="hy.admin_hy.admin" %>
<%@ Register TagPrefix="spb" Namespace="SpbDev.DotNetInfo" Assembly="SpbDev.DotNetInfo" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>服务器信息</title>
		<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
		<meta name="GENERATOR" Content="Microsoft Visual Studio .NET 7.1">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<TABLE cellSpacing="1" cellPadding="3" border="1">
				<TR><TD>服务器名称</TD><TD><spb:SpbLabel id="ServerName" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>服务器IP地址</TD><TD><spb:SpbLabel id="ServerIP" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>服务器域名</TD><TD><spb:SpbLabel id="ServerDomain" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>服务器端口</TD><TD><spb:SpbLabel id="ServerPort" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>Web服务器版本</TD><TD><spb:SpbLabel id="ServerIIS" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>本文件所在路径</TD><TD><spb:SpbLabel id="ServerFilePath" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>站点物理路径</TD><TD><spb:SpbLabel id="ServerPhyAppPath" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>站点虚拟路径</TD><TD><spb:SpbLabel id="ServerAppPath" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>服务器操作系统</TD><TD><spb:SpbLabel id="ServerOS" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>系统所在文件夹</TD><TD><spb:SpbLabel id="ServerRoot" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>程序所在文件夹</TD><TD><spb:SpbLabel id="ServerProgramRoot" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>服务器语言</TD><TD><spb:SpbLabel id="ServerDotNetLang" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>.NET版本</TD><TD><spb:SpbLabel id="ServerDotNetVer" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>服务器当前时间</TD><TD><spb:SpbLabel id="ServerNowDate" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>上次启动到现在</TD><TD><spb:SpbLabel id="ServerLastStartToNow" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>物理内存总量</TD><TD><spb:SpbLabel id="ServerMemSize" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>可用物理内存</TD><TD><spb:SpbLabel id="ServerMemFreeSize" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>已用内存</TD><TD><spb:SpbLabel id="ServerMemUseSize" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>交换文件总量</TD><TD><spb:SpbLabel id="ServerExFileSize" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>可用交换文件</TD><TD><spb:SpbLabel id="ServerExFileFreeSize" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>虚拟内存总量</TD><TD><spb:SpbLabel id="ServerExMemSize" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>可用虚拟内存</TD><TD><spb:SpbLabel id="ServerExMemFreeSize" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>逻辑驱动器</TD><TD><spb:SpbLabel id="ServerLogicalDriver" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>CPU数量</TD><TD><spb:SpbLabel id="ServerCpuCount" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>CPU类型</TD><TD><spb:SpbLabel id="ServerCpuCheckIt" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>ADODB.Connection</TD><TD><spb:SpbLabel id="ServerComAdodb" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>JRO.JetEngine</TD><TD><spb:SpbLabel id="ServerComJro" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>Scripting.FileSystemObject</TD><TD><spb:SpbLabel id="ServerComFso" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>CDONTS.NewMail</TD><TD><spb:SpbLabel id="ServerComCdonts" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>JMail</TD><TD><spb:SpbLabel id="ServerComJMail" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>Persits.Upload</TD><TD><spb:SpbLabel id="ServerComPersitsUp" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>SoftArtisans.FileUp</TD><TD><spb:SpbLabel id="ServerComSAUp" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>Dundas.Upload</TD><TD><spb:SpbLabel id="ServerComDundasUp" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>组件检测结果</TD><TD><spb:SpbLabel id="ServerComCheckRslt" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>整数运算测试</TD><TD><spb:SpbLabel id="ServerIntCalCheck" runat="server"></spb:SpbLabel></TD></TR>
				<TR><TD>浮点运算测试</TD><TD><spb:SpbLabel id="ServerDblCalCheck" runat="server"></spb:SpbLabel></TD></TR>
			</TABLE>
			<asp:Repeater id="ServerCpuInfo" runat="server"></asp:Repeater>
		</form>
	</body>
</HTML>
