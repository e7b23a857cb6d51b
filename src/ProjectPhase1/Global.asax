<%@ Application Inherits="ProjectPhase1.MvcApplication" Language="C#" %>
