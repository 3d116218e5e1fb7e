/*
 * Handles advert pages in an MVC controller, where each action hands its work to a repository and
 * turns the result into a view, a 404 or a redirect to a thank-you page. Before Create,
 * Edit(Advert) and DeleteConfirmed call the repository, they set its UserName from the signed-in
 * identity. The Create and Edit views get a category select list built from NewAdd.Categories, and
 * it is rebuilt on every render.
 */
using System.Web;
using System.Web.Mvc;
using DeleteUpdateItemsDb.Models;
namespace DeleteUpdateItemsDb.Controllers
{
    public class JobEmergencyController : Controller
    {
        IJobEmergencyRepository _repository;
        /// <summary>
        /// Builds the concrete repository when MVC creates the controller without arguments.
        /// </summary>
        public JobEmergencyController()
        {
            _repository = new JobEmergencyRepository();
        }
        /// <summary>
        /// Lets a caller supply any IJobEmergencyRepository in place of the default one.
        /// </summary>
        public JobEmergencyController(IJobEmergencyRepository repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// A new context is made per controller instance and released in Dispose.
        /// </summary>
        private MiniProjectZalvaNixEntities db = new MiniProjectZalvaNixEntities();
        
        //
        // GET: /JobEmergency/ListMyLastPosts
       
        [Authorize]
        public ActionResult ListMyLastPosts()
        {
            // The repository receives the signed-in user name before the list is fetched.
            _repository.UserName = User.Identity.Name;
            var model = _repository.ListMyLastPosts();
            return View(model);
        }

        //
        // GET: /JobEmergency/Details/5

        public ActionResult Details(int id = 0)
        {
            // When the route has no id, it is 0 and is passed to the repository unchanged.
            Advert advert = _repository.Details(id);
            if (advert == null)
            {
                // A null result from the repository becomes a 404.
                return HttpNotFound();
            }
            return View(advert);
        }

        //
        // GET: /JobEmergency/Create
        [Authorize]
        public ActionResult Create()
        {
            ViewBag.Category = new SelectList(NewAdd.Categories);
            return View();
        }

        //
        // POST: /JobEmergency/Create

        [HttpPost]
        [Authorize]
        [ValidateAntiForgeryToken]
        public ActionResult Create(Advert entry)
        {
            if (ModelState.IsValid)
            {
                _repository.UserName = User.Identity.Name;
                _repository.Create(entry);
                return RedirectToAction("ThankYouCreate");
            }
            else
            {
                // ViewBag does not carry over between requests, so a failed post has to rebuild
                // the list. View() is then returned without a model.
                ViewBag.Category = new SelectList(NewAdd.Categories);
                return View();
            }
        }


        
        [Authorize]
        public ActionResult Edit(EditReturn e)
        {
            ViewBag.Category = new SelectList(NewAdd.Categories);
            // The repository's Edit receives the EditReturn, and null from it becomes a 404.
            var model = _repository.Edit(e);
            if (model == null)
            {
                return HttpNotFound();
            }
            return View(model);
        }

        //
        // POST: /JobEmergency/Edit

        [HttpPost]
        [Authorize]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(Advert entry)
        {
            ViewBag.Category = new SelectList(NewAdd.Categories);
            if (ModelState.IsValid)
            {
                _repository.UserName = User.Identity.Name;
                // A null result from the repository means 404; any other value leads to the
                // thank-you page.
                if (_repository.Edit(entry) == null)
                {
                    return HttpNotFound();
                }
                return RedirectToAction("ThankYouUpdate");
            }
            return View();
        }



        //
        // GET: /JobEmergency/Delete/5

        [Authorize]
        public ActionResult Delete(int id = 0)
        {
            Advert entry = _repository.Delete(id);
            if (entry == null)
            {
                return HttpNotFound();
            }            
            return View(entry);
        }

        //
        // POST: /JobEmergency/Delete/5

        [HttpPost, ActionName("Delete")]
        [Authorize]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteConfirmed(int id)
        {
            // ActionName("Delete") makes this method the POST target of /Delete, while its own
            // name keeps it from clashing with the GET Delete(int).
            _repository.UserName = User.Identity.Name;
            bool _result = _repository.DeleteConfirmed(id);
            // On false, the user goes back to their list with no message shown.
            if (_result)
            {
                return RedirectToAction("ThankYouDelete");
            }
            else
              return RedirectToAction("ListMyLastPosts");


        }




        /// <summary>
        /// Disposes the context created in this controller, and the repository when it holds one.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            db.Dispose();
            if (_repository is System.IDisposable disposable)
                disposable.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The thank-you actions have no Authorize attribute and only render their views.
        /// </summary>
        public ActionResult ThankYouCreate()
        {


            return View();
        }

        public ActionResult ThankYouDelete()
        {
            return View();
        }

        public ActionResult ThankYouUpdate()
        {
            return View();
        }

    }
}
