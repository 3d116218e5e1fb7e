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
        [Fact]
        public void CreateFormOffersTheCategories()
        {
            var result = Assert.IsType<ViewResult>(new JobEmergencyController().Create());
            SelectList categories = Assert.IsType<SelectList>(result.ViewBag.Category);
            Assert.Equal(NewAdd.Categories, categories.Items.Cast<string>());
            Assert.Equal(35, categories.Count());
        }
    }
}
