/*
 * Company entity that owns adverts; the repositories find it by CompanyName and adverts point back
 * to it through Id_Emp.
 */
using System.Collections.Generic;

namespace DeleteUpdateItemsDb.Models
{
    public class Employer
    {
        public Employer()
        {
            // Starting with an empty set lets a new employer take adverts without a null check.
            this.Adverts = new HashSet<Advert>();
        }
    
        public int Id_Emp { get; set; }
        public string CompanyName { get; set; }
        public string CompanyAddress { get; set; }
        public string CompanyCounty { get; set; }
        public string CompanyPhone { get; set; }
        public string CompanyEmail { get; set; }
        public virtual ICollection<Advert> Adverts { get; set; }
    }
}
