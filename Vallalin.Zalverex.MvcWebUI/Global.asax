<%@ Application Codebehind="Global.asax.cs" Inherits="Vallalin.Zalverex.MvcWebUI.MvcApplication" Language="C#" %>
