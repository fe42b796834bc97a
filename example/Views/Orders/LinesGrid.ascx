<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<DalteRia.Rowset>" %>
<%@ Import Namespace="DalteRia" %>
<%@ Import Namespace="DalteRia.Toolkit.MVC2" %>
<%@ Import Namespace="DalteRia.Framework.Web.MVC2" %>
<%= Html.DalteRiaGrid("LINES", Model, false, new GridOptions { PageSize = 3, PagerType = PagerTypeE.eDropDownList, PanelToUpdate = "LinesPanel", PartialViewName = "LinesGrid" }) %>
