/*
 * Maps every URL as controller/action/id, so a bare request reaches HomeController.LogIn, and id
 * may be omitted.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace ProjectPhase1
{
    public static class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Home", action = "LogIn", id = UrlParameter.Optional }
            );
        }
    }
}
