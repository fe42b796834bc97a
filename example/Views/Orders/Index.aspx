<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<DalteRia.Framework.Web.MVC2.TransactionModel>" %>
<%@ Import Namespace="DalteRia" %>
<%@ Import Namespace="DalteRia.Toolkit.MVC2" %>
<%@ Import Namespace="DalteRia.Framework.Web.MVC2" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: Html.DalteRiaText("Orders") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Html.DalteRiaAtom("ORDERS_TITLE", AtomType.Message) %></h2>
    <div class="SearchMethods">
    <% foreach (MvcHtmlString link in Html.DalteRiaSearchMethodLinks(Model.SearchMethods, "Search")) { %>
        <%= link %>
    <% } %>
    </div>
    <div id="SBPanel"><% Html.RenderPartial("SBGrid", Model); %></div>
</asp:Content>
