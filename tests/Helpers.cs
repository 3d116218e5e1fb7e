using System;
using System.Data.SQLite;
using System.IO;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using DeleteUpdateItemsDb.Models;

namespace DeleteUpdateItemsDb.Tests
{
    public static class Helpers
    {
        /// <summary>
        /// Once a HttpContext exists, Mono's System.Web serves the configuration, from the machine's files
        /// only (and, without ".appVPath", not at all): EF and SQLite read this project's config first and keep it.
        /// </summary>
        static Helpers()
        {
            FreshDatabase();
            new MiniProjectZalvaNixEntities().Adverts.Find(1);
        }

        /// <summary>
        /// Makes the tests' database (|DataDirectory| is the output folder) anew from the web project's script.
        /// </summary>
        public static void FreshDatabase()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string file = Path.Combine(folder, "MiniProjectZalvaNix.db");
            File.Delete(file);
            using (var connection = new SQLiteConnection("data source=" + file))
            {
                connection.Open();
                new SQLiteCommand(File.ReadAllText(Path.Combine(folder, "MiniProjectZalvaNix.sql")), connection).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Gives the controller a request of its own, made by that user.
        /// </summary>
        public static T LoggedIn<T>(T controller, string userName) where T : Controller
        {
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
            HttpContext.Current.User = new GenericPrincipal(new GenericIdentity(userName), new string[0]);
            var context = new HttpContextWrapper(HttpContext.Current);
            controller.ControllerContext = new ControllerContext(context, new RouteData(), controller);
            controller.Url = new UrlHelper(controller.ControllerContext.RequestContext);
            return controller;
        }
    }
}
