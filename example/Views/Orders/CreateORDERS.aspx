<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<DalteRia.Framework.Web.MVC2.TransactionModel>" %>
<%@ Import Namespace="DalteRia" %>
<%@ Import Namespace="DalteRia.Toolkit.MVC2" %>
<%@ Import Namespace="DalteRia.Framework.Web.MVC2" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: Html.DalteRiaText("ORDERS", "Create") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><%: Html.DalteRiaText("ORDERS", "Create") %></h2>
    <% Html.RenderPartial("Line", Model); %>
</asp:Content>
