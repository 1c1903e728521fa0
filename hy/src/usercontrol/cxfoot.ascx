<%@ Control Language="c#" AutoEventWireup="false" Codebehind="cxfoot.ascx.cs" Inherits="hy.usercontrol.FooterBar" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
<HR>
<P align="center"><A href="help.aspx">本站帮助</A> | <A href="bzkf.aspx">客服中心</A> | <A href="map.aspx">网站地图</A> | <A href="cjgjhy.aspx">高级会员</A><BR>
	版权所有 行业网</P>
