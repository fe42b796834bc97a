<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<DalteRia.Framework.Web.MVC2.TransactionModel>" %>
<%@ Import Namespace="DalteRia" %>
<%@ Import Namespace="DalteRia.Toolkit.MVC2" %>
<%@ Import Namespace="DalteRia.Framework.Web.MVC2" %>
<%= Html.DalteRiaGridForSB("SB", Model, false, new GridOptions { PageSize = 5, PagerType = PagerTypeE.eLinks, PanelToUpdate = "SBPanel", PartialViewName = "SBGrid" }) %>
