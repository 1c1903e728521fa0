<%@ Application Codebehind="Global.asax.cs" Inherits="hy.Global" %>
