/*
 * Tests JobEmergencyController against the real repository, on a database rebuilt from the script
 * before each test. Controllers that act for a company come from Helpers.LoggedIn, which gives
 * them a request made under that company's user name. Stored reads an advert back through a new
 * repository, so the assertions see what was saved rather than the object the controller was
 * given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using DeleteUpdateItemsDb.Controllers;
using DeleteUpdateItemsDb.Models;
using Xunit;

namespace DeleteUpdateItemsDb.Tests
{
    public class JobEmergencyControllerTests
    {
        public JobEmergencyControllerTests()
        {
            Helpers.FreshDatabase();
        }

        /// <summary>
        /// This company owns adverts 1 and 3 in the seed data, as the listing test shows.
        /// </summary>
        private static JobEmergencyController Peperoni()
        {
            return Helpers.LoggedIn(new JobEmergencyController(), "Peperoni");
        }

        private static Advert Stored(int id)
        {
            return new JobEmergencyRepository().DetailsSearchers(id);
        }

        [Fact]
        public void CreateFormOffersTheCategories()
        {
            var result = Assert.IsType<ViewResult>(new JobEmergencyController().Create());
            SelectList categories = Assert.IsType<SelectList>(result.ViewBag.Category);
            // The list must hold NewAdd.Categories in their order, 35 entries in all.
            Assert.Equal(NewAdd.Categories, categories.Items.Cast<string>());
            Assert.Equal(35, categories.Count());
        }

        [Fact]
        public void ListMyLastPostsGivesTheCompanysAdvertsNewestFirst()
        {
            var result = Assert.IsType<ViewResult>(Peperoni().ListMyLastPosts());
            // Only this company's adverts appear, with 1 ahead of 3.
            Assert.Equal(new[] { 1, 3 }, ((IEnumerable<Advert>)result.Model).Select(a => a.AdvertID));
        }

        [Fact]
        public void CreateStoresTheAdvertUnderTheCompany()
        {
            // Neither Id_Emp nor PublicationDate is set: Create must fill in the signed-in
            // company's id, 1, and the current time.
            var advert = new Advert { Message = "Waiters wanted", WorkingDate = new DateTime(2031, 1, 1), Category = "Hotels", Location = "Kerry" };
            var result = Assert.IsType<RedirectToRouteResult>(Peperoni().Create(advert));
            Assert.Equal("ThankYouCreate", result.RouteValues["action"]);
            // Create writes the new key back into the object it was given, and that key is how the
            // advert is found here.
            Advert stored = Stored(advert.AdvertID);
            Assert.Equal("Waiters wanted", stored.Message);
            Assert.Equal(1, stored.Id_Emp);
            Assert.True(stored.PublicationDate > DateTime.Now.AddMinutes(-1));
        }

        [Fact]
        public void CreateWithAnErrorShowsTheFormAgain()
        {
            JobEmergencyController controller = Peperoni();
            // An error added by hand makes ModelState invalid; Create must then refill the
            // category list and store nothing, so the count stays at the seeded four.
            controller.ModelState.AddModelError("WorkingDate", "The WorkingDate field is required.");
            var result = Assert.IsType<ViewResult>(controller.Create(new Advert { Message = "Waiters wanted" }));
            Assert.IsType<SelectList>(result.ViewBag.Category);
            Assert.Equal(4, new JobEmergencyRepository().ListLastPosts().Count());
        }

        [Fact]
        public void EditGivesTheAdvertThenSavesTheChange()
        {
            var form = Assert.IsType<ViewResult>(Peperoni().Edit(new EditReturn { Id = 3 }));
            Advert advert = Assert.IsAssignableFrom<Advert>(form.Model);
            Assert.Equal(3, advert.AdvertID);
            var edited = new Advert { AdvertID = 3, Id_Emp = 1, Message = "Head chef wanted", WorkingDate = advert.WorkingDate, Category = "Chef Jobs", Location = "Cork" };
            // A company that does not own advert 3 gets NotFound, and the message stays as seeded.
            Assert.IsType<HttpNotFoundResult>(Helpers.LoggedIn(new JobEmergencyController(), "Brightwave").Edit(edited));
            Assert.Equal("Pizza chefs wanted", Stored(3).Message);
            var result = Assert.IsType<RedirectToRouteResult>(Peperoni().Edit(edited));
            Assert.Equal("ThankYouUpdate", result.RouteValues["action"]);
            Assert.Equal("Head chef wanted", Stored(3).Message);
        }

        [Fact]
        public void DeleteGivesTheAdvertThenRemovesIt()
        {
            var form = Assert.IsType<ViewResult>(Peperoni().Delete(3));
            Assert.Equal(3, Assert.IsAssignableFrom<Advert>(form.Model).AdvertID);
            // A company that does not own the advert is sent to its list, and the advert is kept.
            var result = Assert.IsType<RedirectToRouteResult>(Helpers.LoggedIn(new JobEmergencyController(), "Brightwave").DeleteConfirmed(3));
            Assert.Equal("ListMyLastPosts", result.RouteValues["action"]);
            Assert.NotNull(Stored(3));
            result = Assert.IsType<RedirectToRouteResult>(Peperoni().DeleteConfirmed(3));
            Assert.Equal("ThankYouDelete", result.RouteValues["action"]);
            Assert.Null(Stored(3));
            // Confirming again after the removal redirects to the list rather than failing.
            result = Assert.IsType<RedirectToRouteResult>(Peperoni().DeleteConfirmed(3));
            Assert.Equal("ListMyLastPosts", result.RouteValues["action"]);
        }

        [Fact]
        public void DetailsOfAnUnknownAdvertIsNotFound()
        {
            // No advert has id 99 in the seed data.
            Assert.IsType<HttpNotFoundResult>(new JobEmergencyController().Details(99));
        }
    }
}
