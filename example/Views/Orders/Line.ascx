<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<DalteRia.Framework.Web.MVC2.TransactionModel>" %>
<%@ Import Namespace="DalteRia" %>
<%@ Import Namespace="DalteRia.Toolkit.MVC2" %>
<%@ Import Namespace="DalteRia.Framework.Web.MVC2" %>
<%-- The form of one line of ORDERS or LINES, used by the Create and Edit views of both nodes. --%>
<%= Html.DalteRiaToolbar(Model.SelectionBuffer, Model.Transaction, "Toolbar") %>
<% Html.EnableClientValidation(); %>
<script src="<%= Url.Content("~/Scripts/MicrosoftMvcValidation.js") %>" type="text/javascript"></script>
<% using (Html.BeginForm()) { %>
    <% foreach (Field fld in Model.Transaction.Fields) {
           if (!fld.FieldDef.IsVisible) continue;
           string strHtmlId = Util.GetFldHtmlID(fld);
           // a change of these fields asks the server to work out the others
           object attrs = fld.FieldDef.Name == "QTY" || fld.FieldDef.Name == "PRICE" ?
               new { onchange = Html.DalteRiaGetAjaxPostToActionScript("OnFieldAjaxPostBack", null) } : null; %>
    <div>
        <%= Html.DalteRiaFldLabel(fld) %>
        <%= fld.FieldDef.Name == "SALESREP" ? Html.DalteRiaFldAutoCompleteTextBox(fld) : Html.DalteRiaFldGeneric(fld, null, attrs) %>
        <%= Html.DalteRiaDirectSearchlink(fld) %>
        <%= Html.ValidationMessage(strHtmlId) %>
        <% ViewContext.ViewData[strHtmlId] = fld; Html.Validate(strHtmlId); %>
    </div>
    <% } %>
    <input type="submit" name="<%= Html.DalteRia_GetSaveButtonName() %>" value="<%: Html.DalteRiaText("Save") %>" />
    <% if (Model.Transaction.RowsetDef.Name == "ORDERS") { %>
    <input type="button" id="TOUPPER" value="<%: Html.DalteRiaText("ToUpper") %>" onclick="<%= Html.DalteRiaGetAjaxPostToActionScript("OnActionAjaxPostBack", null) %>" />
    <% } %>
<% } %>
<%= Html.GetClientData(Model.Transaction) %>
<script type="text/javascript">
<%= Html.GetInputMaskDefinitionsScript() %>
</script>
