using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace DeleteUpdateItemsDb
{
    /// <summary>
    /// Starts the application: registers the default route, which leads to the company's own adverts.
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "JobEmergency", action = "ListMyLastPosts", id = UrlParameter.Optional }
            );
        }
    }
}
