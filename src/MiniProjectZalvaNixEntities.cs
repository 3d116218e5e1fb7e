/*
 * Entity Framework context for the advert, employer and membership tables, opened through the
 * connection string named in the base call.
 */
namespace DeleteUpdateItemsDb.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class MiniProjectZalvaNixEntities : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework throw if the configuration has no connection
        /// string with that name.
        /// </summary>
        public MiniProjectZalvaNixEntities()
            : base("name=MiniProjectZalvaNixEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here refuses code-first model building, so the model must come from the
            // mapping the connection string supplies.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Advert> Adverts { get; set; }
        public DbSet<Employer> Employers { get; set; }
        public DbSet<UserProfile> UserProfiles { get; set; }
        public DbSet<webpages_Membership> webpages_Membership { get; set; }
        public DbSet<webpages_OAuthMembership> webpages_OAuthMembership { get; set; }
        public DbSet<webpages_Roles> webpages_Roles { get; set; }
    }
}
