<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<System.Collections.Generic.List<DalteRia.Framework.Web.MVC2.FWError>>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Error</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Error</h2>
    <ul class="errors">
    <% foreach (var err in Model) { %>
        <li><%: err.Number %>: <%: err.Msg %></li>
    <% } %>
    </ul>
    <a href="<%= Url.Action("Index") %>">Back to the list</a>
</asp:Content>
