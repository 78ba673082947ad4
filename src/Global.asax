<%@ Application Codebehind="Global.asax.cs" Inherits="ralriTor.MvcApplication" Language="C#" %>
