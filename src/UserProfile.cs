/*
 * User entity linked to roles through collections on both sides, mirroring
 * webpages_Roles.UserProfiles.
 */
using System.Collections.Generic;

namespace DeleteUpdateItemsDb.Models
{
    public class UserProfile
    {
        public UserProfile()
        {
            // Starting empty lets roles be added without a null check.
            this.webpages_Roles = new HashSet<webpages_Roles>();
        }
    
        public int UserId { get; set; }
        public string UserName { get; set; }
        public virtual ICollection<webpages_Roles> webpages_Roles { get; set; }
    }
}
