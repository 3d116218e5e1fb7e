/*
 * Holds one job advert: its key, the owning employer's key Id_Emp and its Employer, the message,
 * two dates, a category and a location.
 */
using System;

namespace DeleteUpdateItemsDb.Models
{
    public class Advert
    {
        public int AdvertID { get; set; }
        public int Id_Emp { get; set; }
        public string Message { get; set; }
        public DateTime PublicationDate { get; set; }
        public DateTime WorkingDate { get; set; }
        public string Category { get; set; }
        public string Location { get; set; }
        public virtual Employer Employer { get; set; }
    }
}
