<%@ Control Language="c#" AutoEventWireup="false" Codebehind="regkey.ascx.cs" Inherits="hy.usercontrol.regkey" TargetSchema="http://schemas.microsoft.com/intellisense/ie5"%>
