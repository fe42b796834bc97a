<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<DalteRia.Toolkit.SBSearchMethodMacro>" %>
<%@ Import Namespace="DalteRia" %>
<%@ Import Namespace="DalteRia.Toolkit.MVC2" %>
<%@ Import Namespace="DalteRia.Framework.Web.MVC2" %>
<%-- Pop-up window of a search method that asks for arguments. --%>
<html>
<head>
    <% Html.RenderPartial("Scripts"); %>
</head>
<body>
<div id="DalteRia_Messages"></div>
<h3><%: Model.Macro.Name %></h3>
<form action="<%= Url.Action("Search") %>" method="post" onsubmit="Sys.Mvc.AsyncForm.handleSubmit(this, new Sys.UI.DomEvent(event), {}); return false;">
    <% foreach (MacroArg arg in Model.Macro.Arguments) {
           FieldDef fldDef = arg.FieldDef;
           Field fld = Html.DalteRiaField(fldDef.RowsetDef.Name, fldDef.Name); %>
    <div><%= Html.DalteRiaFldLabel(fld) %> <%= Html.DalteRiaFldGeneric(fld) %></div>
    <% } %>
    <input type="submit" value="<%: Html.DalteRiaText("Search") %>" />
</form>
</body>
</html>
