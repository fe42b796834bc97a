<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%-- The scripts the pages and their pop-ups load: jQuery and its plugins, and the libraries' own. --%>
    <link href="<%= Url.Content("~/Scripts/jquery-ui.min.css") %>" rel="stylesheet" type="text/css" />
    <script src="<%= Url.Content("~/Scripts/jquery.min.js") %>" type="text/javascript"></script>
    <script src="<%= Url.Content("~/Scripts/jquery-ui.min.js") %>" type="text/javascript"></script>
    <script src="<%= Url.Content("~/Scripts/jquery.maskedinput.js") %>" type="text/javascript"></script>
    <script src="<%= Url.Content("~/Scripts/autoNumeric.js") %>" type="text/javascript"></script>
    <script src="<%= Url.Content("~/Scripts/DalteRia.Toolkit.MVC2.js") %>" type="text/javascript"></script>
    <script src="<%= Url.Content("~/Scripts/DalteRia.Framework.Web.MVC2.js") %>" type="text/javascript"></script>
