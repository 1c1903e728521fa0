<%@ Page language="c#" Codebehind="gif.aspx.cs" AutoEventWireup="false" Inherits="hy.CaptchaImage" %>
