/*
 * Configures the OWIN host with one Web API route that includes the action name, so methods are
 * reached as api/{controller}/{action}/{id}, and with JSON as the only formatter.
 */
namespace WebApi
{
    using Owin;
    using System.Net.Http.Formatting;
    using System.Web.Http;

    public class Startup
    {
        public void Configuration(IAppBuilder appBuilder)
        {
            // Configure Web API for self-host.
            var config = new HttpConfiguration();
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
            config.Formatters.Clear(); // **Remove** XML formatter
            config.Formatters.Add(new JsonMediaTypeFormatter()); // Add a JSON formatter
            appBuilder.UseWebApi(config);
        }
    }
}
