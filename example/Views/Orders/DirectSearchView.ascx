<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<DalteRia.Field>" %>
<%@ Import Namespace="DalteRia" %>
<%@ Import Namespace="DalteRia.Toolkit.MVC2" %>
<%@ Import Namespace="DalteRia.Framework.Web.MVC2" %>
<%-- Pop-up window of a field's direct search. --%>
<html>
<head>
    <% Html.RenderPartial("Scripts"); %>
</head>
<body>
<div id="DalteRia_Messages"></div>
<form action="<%= Url.Action("DirectSearch") %>" method="post" onsubmit="Sys.Mvc.AsyncForm.handleSubmit(this, new Sys.UI.DomEvent(event), {}); return false;">
    <%= Html.DalteRiaFldLabel(Model) %>
    <%= Html.DropDownList(Model.FieldDef.Name + "_op", Html.GetFilterOperators()) %>
    <%= Html.DalteRiaFilterFld(Model, null, null) %>
    <%= Html.DalteRiaFilterFld(Model, new FieldControlOptions { BindValue = false }, new { name = Html.DalteRiaGetFldBetweenHtmlID(Model) }) %>
    <input type="submit" value="<%: Html.DalteRiaText("Search") %>" />
</form>
</body>
</html>
