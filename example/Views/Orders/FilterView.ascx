<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<DalteRia.Rowset>" %>
<%@ Import Namespace="DalteRia" %>
<%@ Import Namespace="DalteRia.Toolkit.MVC2" %>
<%@ Import Namespace="DalteRia.Framework.Web.MVC2" %>
<%-- Pop-up window of the toolbar's Filter button: one operator and one or two values per field. --%>
<html>
<head>
    <% Html.RenderPartial("Scripts"); %>
</head>
<body>
<div id="DalteRia_Messages"></div>
<form action="<%= Url.Action("Filter") %>" method="post" onsubmit="Sys.Mvc.AsyncForm.handleSubmit(this, new Sys.UI.DomEvent(event), {}); return false;">
    <table>
    <% foreach (Field fld in Model.Fields) { if (!fld.FieldDef.IsVisible) continue; %>
        <tr>
            <td><%= Html.DalteRiaFldLabel(fld) %></td>
            <td><%= Html.DropDownList(fld.FieldDef.Name + "_op", Html.GetFilterOperators()) %></td>
            <td><%= Html.DalteRiaFilterFld(fld, new FieldControlOptions { BindValue = false }, null) %></td>
            <td><%= Html.DalteRiaFilterFld(fld, new FieldControlOptions { BindValue = false }, new { name = Html.DalteRiaGetFldBetweenHtmlID(fld) }) %></td>
        </tr>
    <% } %>
    </table>
    <%= Html.RadioButton("AndOr", "And", true) %> <%: Html.DalteRiaText("And") %>
    <%= Html.RadioButton("AndOr", "Or", false) %> <%: Html.DalteRiaText("Or") %>
    <input type="submit" value="<%: Html.DalteRiaText("Filter") %>" />
</form>
</body>
</html>
