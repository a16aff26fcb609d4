<%@ Application Codebehind="Global.asax.cs" Inherits="DLMSWebAPI.WebApiApplication" Language="C#" %>
