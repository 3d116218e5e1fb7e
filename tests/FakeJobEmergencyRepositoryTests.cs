/*
 * Tests JobEmergencyController against the in-memory fake repository, whose advert list is static
 * and shared by every instance. The field copies that list when each test instance is made, and
 * Dispose puts the copy back, so a deletion or edit made by one test never reaches another.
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
    /// <summary>
    /// The fake's lists are static: each test puts them back as they were.
    /// </summary>
    public class FakeJobEmergencyRepositoryTests : IDisposable
    {
        private readonly List<Advert> saved = FakeJobEmergencyRepository.advertFakeTable.ToList();

        public void Dispose()
        {
            FakeJobEmergencyRepository.advertFakeTable.Clear();
            FakeJobEmergencyRepository.advertFakeTable.AddRange(saved);
        }

        private static JobEmergencyController Controller()
        {
            return Helpers.LoggedIn(new JobEmergencyController(new FakeJobEmergencyRepository()), "Peperoni");
        }

        [Fact]
        public void DeleteGivesThenRemovesTheAdvertOfThatId()
        {
            // Delete only shows the advert; nothing is removed until DeleteConfirmed.
            var form = Assert.IsType<ViewResult>(Controller().Delete(3));
            Assert.Equal(3, Assert.IsType<Advert>(form.Model).AdvertID);
            var result = Assert.IsType<RedirectToRouteResult>(Controller().DeleteConfirmed(3));
            Assert.Equal("ThankYouDelete", result.RouteValues["action"]);
            // Removing advert 3 keeps the order of the rest, leaving 1, 2 and 4.
            Assert.Equal(new[] { 1, 2, 4 }, FakeJobEmergencyRepository.advertFakeTable.Select(a => a.AdvertID));
            // A second confirm finds no advert 3 and is sent back to the list instead of the
            // thank-you page.
            result = Assert.IsType<RedirectToRouteResult>(Controller().DeleteConfirmed(3));
            Assert.Equal("ListMyLastPosts", result.RouteValues["action"]);
        }

        [Fact]
        public void EditReplacesTheAdvertOfThatId()
        {
            Advert first = FakeJobEmergencyRepository.advertFakeTable[0];
            var edited = new Advert { AdvertID = 2, Id_Emp = 2, Message = "Senior position", Category = "IT", Location = "Dublin" };
            Assert.IsType<RedirectToRouteResult>(Controller().Edit(edited));
            // Edit must put in the very object it was given, under the same id, and leave the
            // other entries, the first among them, untouched.
            Assert.Same(edited, FakeJobEmergencyRepository.advertFakeTable.Single(a => a.AdvertID == 2));
            Assert.Same(first, FakeJobEmergencyRepository.advertFakeTable[0]);
            Assert.Equal(1, first.AdvertID);
        }
    }
}
