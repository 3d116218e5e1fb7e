/*
 * Role entity whose UserProfiles collection mirrors UserProfile.webpages_Roles.
 */
using System.Collections.Generic;

namespace DeleteUpdateItemsDb.Models
{
    public class webpages_Roles
    {
        public webpages_Roles()
        {
            // Starting with an empty set lets users be added without a null check.
            this.UserProfiles = new HashSet<UserProfile>();
        }
    
        public int RoleId { get; set; }
        public string RoleName { get; set; }
        public virtual ICollection<UserProfile> UserProfiles { get; set; }
    }
}
