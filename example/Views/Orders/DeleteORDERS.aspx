<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<DalteRia.Framework.Web.MVC2.TransactionModel>" %>
<%@ Import Namespace="DalteRia" %>
<%@ Import Namespace="DalteRia.Toolkit.MVC2" %>
<%@ Import Namespace="DalteRia.Framework.Web.MVC2" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: Html.DalteRiaText("ORDERS", "Delete") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><%: Html.DalteRiaText("ORDERS", "Delete") %></h2>
    <%= Html.DalteRiaToolbar(Model.SelectionBuffer, Model.Transaction, "Toolbar") %>
    <% foreach (Field fld in Model.Transaction.Fields) { if (!fld.FieldDef.IsVisible) continue; %>
    <div><%= Html.DalteRiaFldLabel(fld) %> <%= Html.DalteRiaFldValue(fld) %></div>
    <% } %>
    <% using (Html.BeginForm()) { %>
    <input type="submit" value="<%: Html.DalteRiaText("Delete") %>" />
    <% } %>
</asp:Content>
