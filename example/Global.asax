<%@ Application Inherits="DalteRia.Example.MvcApplication" Language="C#" %>
