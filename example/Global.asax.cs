using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

using DalteRia.Framework.Web.MVC2;

namespace DalteRia.Example
{
    public class MvcApplication : HttpApplication
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            // the direct search link appends "/?strValue=..." to its URL, so its two values stand in the path
            routes.MapRoute("DirectSearch", "{controller}/DirectSearch/{strRowsetName}/{strFieldName}",
                new { action = "DirectSearch" });
            // a search method asking for arguments keeps its name in the path, where its form posts it back
            routes.MapRoute("Search", "{controller}/Search/{strExtraInfo}", new { action = "Search" }, new { strNodeName = "^$" });
            // without a node, the other values go to the query string (the route cannot skip a segment)
            routes.MapRoute("NoNode", "{controller}/{action}", new { controller = "Orders", action = "Index" }, new { strNodeName = "^$" });
            routes.MapRoute("NoKey", "{controller}/{action}/{strNodeName}", new { controller = "Orders", action = "Index" }, new { strPrimaryKey = "^$" });
            routes.MapRoute("Default", "{controller}/{action}/{strNodeName}/{strPrimaryKey}/{strExtraInfo}",
                new { controller = "Orders", action = "Index", strNodeName = UrlParameter.Optional, strPrimaryKey = UrlParameter.Optional, strExtraInfo = UrlParameter.Optional });
        }

        protected void Application_Start()
        {
            ExampleData.Create(Server.MapPath("~/App_Data"));
            RegisterRoutes(RouteTable.Routes);
            ModelValidatorProviders.Providers.Add(new DalteRiaValidatorProvider());
        }
    }
}
