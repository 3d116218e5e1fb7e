/*
 * Tests JobEmergencyRepository on a freshly rebuilt database: the newest-first list over every
 * company, its limit of twenty, and the details lookup, which loads the employer and gives null
 * for an unknown id.
 */
using System.Linq;
using DeleteUpdateItemsDb.Models;
using Xunit;

namespace DeleteUpdateItemsDb.Tests
{
    public class JobEmergencyRepositoryTests
    {
        public JobEmergencyRepositoryTests()
        {
            Helpers.FreshDatabase();
        }

        [Fact]
        public void ListLastPostsGivesAllAdvertsNewestFirst()
        {
            var adverts = new JobEmergencyRepository().ListLastPosts().ToList();
            // Newest first gives 1, 2, 3, 4 here, so advert 1 carries the latest seeded date.
            Assert.Equal(new[] { 1, 2, 3, 4 }, adverts.Select(a => a.AdvertID));
        }

        [Fact]
        public void ListLastPostsGivesTwentyAtMost()
        {
            var repository = new JobEmergencyRepository { UserName = "Peperoni" };
            for (int i = 0; i < 20; i++)
            {
                // Twenty new adverts, all newer than the seed, make 24 in all; only the twenty
                // newest come back, so advert 1 is among those left out.
                repository.Create(new Advert { Message = "Advert " + i, Category = "IT", Location = "Cork" });
            }
            var adverts = new JobEmergencyRepository().ListLastPosts().ToList();
            Assert.Equal(20, adverts.Count);
            Assert.DoesNotContain(adverts, a => a.AdvertID == 1);
        }

        [Fact]
        public void DetailsSearchersLoadsTheEmployer()
        {
            Advert advert = new JobEmergencyRepository().DetailsSearchers(2);
            Assert.Equal("Graduate position", advert.Message);
            Assert.Equal("Brightwave", advert.Employer.CompanyName);
            // An unknown id gives null rather than an exception.
            Assert.Null(new JobEmergencyRepository().DetailsSearchers(99));
        }
    }
}
