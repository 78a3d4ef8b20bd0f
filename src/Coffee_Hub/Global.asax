<%@ Application Inherits="Coffee_Hub.MvcApplication" Language="C#" %>
