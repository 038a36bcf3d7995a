<%@ Application Inherits="TelerikTestUnityDependencies.MvcApplication" Language="C#" %>
