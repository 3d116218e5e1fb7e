/*
 * Signs a company in with forms authentication. The POST looks up the UserProfile by exact user
 * name, finds its membership row by the same UserId, and checks the password against the stored
 * hash before it issues a non-persistent cookie.
 */
using System.Linq;
using System.Web.Helpers;
using System.Web.Mvc;
using System.Web.Security;
using DeleteUpdateItemsDb.Models;
namespace DeleteUpdateItemsDb.Controllers
{
    /// <summary>
    /// Logs a company in: its UserProfile and webpages_Membership rows hold the user name and the
    /// password hash.
    /// </summary>
    public class AccountController : Controller
    {
        private MiniProjectZalvaNixEntities db = new MiniProjectZalvaNixEntities();

        //
        // GET: /Account/Login

        public ActionResult Login(string returnUrl)
        {
            ViewBag.ReturnUrl = returnUrl;
            return View();
        }

        //
        // POST: /Account/Login

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Login(string userName, string password, string returnUrl)
        {
            UserProfile user = db.UserProfiles.FirstOrDefault(u => u.UserName == userName);
            // An unknown user name skips the lookup and leaves membership null, so the check below
            // fails.
            webpages_Membership membership = user == null ? null : db.webpages_Membership.Find(user.UserId);
            // An empty password is refused before the hash is checked.
            if (membership != null && !string.IsNullOrEmpty(password) && Crypto.VerifyHashedPassword(membership.Password, password))
            {
                FormsAuthentication.SetAuthCookie(user.UserName, false);
                // Only local return URLs are followed; a null or off-site address falls through to
                // the company's own list.
                if (Url.IsLocalUrl(returnUrl))
                {
                    return Redirect(returnUrl);
                }
                return RedirectToAction("ListMyLastPosts", "JobEmergency");
            }
            ModelState.AddModelError("", "The user name or password is incorrect.");
            // The return URL is put back so the form shown again can post it once more.
            ViewBag.ReturnUrl = returnUrl;
            return View();
        }

        protected override void Dispose(bool disposing)
        {
            db.Dispose();
            base.Dispose(disposing);
        }
    }
}
