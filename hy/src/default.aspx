<%@ Page language="c#" Codebehind="_default.aspx.cs" AutoEventWireup="false" Inherits="hy._default" %>
