/*
 * Tests the login POST against a freshly built database: a correct pair must redirect to the local
 * return URL and set the forms cookie, while a wrong password or an empty field must show the form
 * again with a model error.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using DeleteUpdateItemsDb.Controllers;
using Xunit;

namespace DeleteUpdateItemsDb.Tests
{
    public class AccountControllerTests
    {
        public AccountControllerTests()
        {
            Helpers.FreshDatabase();
        }

        private static ActionResult Login(string userName, string password)
        {
            // Each call gets a new controller with an anonymous request of its own.
            return Helpers.LoggedIn(new AccountController(), "").Login(userName, password, "/JobEmergency/Create");
        }

        [Fact]
        public void TheRightPasswordSetsTheCookieAndRedirects()
        {
            var result = Assert.IsType<RedirectResult>(Login("Brightwave", "adverts2014"));
            Assert.Equal("/JobEmergency/Create", result.Url);
            // SetAuthCookie writes to the response of the HttpContext that LoggedIn installed.
            Assert.NotNull(HttpContext.Current.Response.Cookies.Get(FormsAuthentication.FormsCookieName).Value);
        }

        [Theory]
        [InlineData("Brightwave", "wrong")]
        [InlineData("Brightwave", "")]
        [InlineData("", "adverts2014")]
        public void AWrongPasswordOrAnEmptyFieldShowsTheFormAgain(string userName, string password)
        {
            var controller = Helpers.LoggedIn(new AccountController(), "");
            Assert.IsType<ViewResult>(controller.Login(userName, password, null));
            Assert.False(controller.ModelState.IsValid);
        }
    }
}
