<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<DalteRia.Framework.Web.MVC2.TransactionModel>" %>
<%@ Import Namespace="DalteRia" %>
<%@ Import Namespace="DalteRia.Toolkit.MVC2" %>
<%@ Import Namespace="DalteRia.Framework.Web.MVC2" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: Html.DalteRiaText("ORDERS", "Edit") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><%: Html.DalteRiaText("ORDERS", "Edit") %></h2>
    <% Html.RenderPartial("Line", Model); %>
    <h3><%: Html.DalteRiaText("LINES") %></h3>
    <div id="LinesPanel"><% Html.RenderPartial("LinesGrid", Model.Transaction.ChildRowsets["LINES"]); %></div>
</asp:Content>
