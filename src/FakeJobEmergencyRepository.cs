using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace DeleteUpdateItemsDb.Models
{

    /// <summary>
    /// This class contents all the needed methods for the FakeJobEmergencyRepositry Model.
    /// [NOTE]: 
    /// We have two logic implementations to be interchanged: one using a hard coded database and a second
    /// using fake data. For this purpose we have created this class. 
    /// This class simulates the classic MVC project using the Repository pattern. 
    /// </summary>
    
    public class FakeJobEmergencyRepository:IJobEmergencyRepository
    {

        /// <summary>
        /// This is a static database, for test purpose.
        /// </summary>
        private static List<Employer> employersFakeTable = new List<Employer>(){
              new Employer(){Id_Emp=1, CompanyAddress="12, Main Street,Dublin 9",CompanyCounty="Dublin",CompanyName="Peperoni", CompanyEmail="contact@peperoni.example", CompanyPhone= "0830000001"},
             new Employer() {Id_Emp=2,CompanyAddress="34, High Street,Dublin 6", CompanyCounty="Dublin",CompanyName="Brightwave",CompanyEmail="jobs@brightwave.example", CompanyPhone="0830000002"}
        };

        /// <summary>
        /// This is a static database, for test purpose.
        /// </summary>
        public static List<Advert> advertFakeTable = new List<Advert>(){

            new Advert() {Id_Emp=1,AdvertID=1,Location="Dublin",Category="IT",Message="Internships offered",PublicationDate= new DateTime(2014,04,29,12,55,45), WorkingDate= new DateTime(2014, 8, 1), Employer= employersFakeTable.ElementAt(0)},
            new Advert() {Id_Emp=2,AdvertID=2,Location="Dublin",Category="IT",Message="Graduate position",PublicationDate= new DateTime(2014,04,26,12,55,45), WorkingDate= new DateTime(2014, 7, 1), Employer= employersFakeTable.ElementAt(1)},
            new Advert() {Id_Emp=1,AdvertID=3,Location="Dublin",Category="IT",Message="Internships offered",PublicationDate= new DateTime(2014,04,22,12,55,45), WorkingDate= new DateTime(2014, 6, 1), Employer= employersFakeTable.ElementAt(0)},
            new Advert() {Id_Emp=2,AdvertID=4,Location="Dublin",Category="IT",Message="Graduate position",PublicationDate= new DateTime(2014,04,20,12,55,45), WorkingDate= new DateTime(2014, 5, 1), Employer= employersFakeTable.ElementAt(1)},

        };

        /// <summary>
        /// Username
        /// </summary>
        private string userName;

        /// <summary>
        /// Username
        /// </summary>
        public string UserName
        {
            set
            {
                userName = value;
            }

            get
            {
                return userName;
            }
            
        }

        /// <summary>
        /// Displays the last posts made by a company.
        /// </summary>

        public IEnumerable<Advert> ListMyLastPosts()
        {
           // UserName is ignored here: this always lists the second fake employer's adverts
           // (Id_Emp 2).
           int empId= this.GetEmpId("Brightwave");
           // With the fake table this returns AdvertID 2 then 4, newest PublicationDate first.
           return advertFakeTable.Where(Entries => Entries.Id_Emp ==empId).OrderByDescending(Entry => Entry.PublicationDate).ToList();
        }


        /// <summary>
        /// 
        /// This method returns a id from a given company name
        /// </summary>
        /// <param name="companyName"></param>
        public int GetEmpId(string companyName)
        {
            Employer employer = employersFakeTable.FirstOrDefault(empl => empl.CompanyName == companyName);
            // An unknown company name leaves employer null, so reading Id_Emp throws instead of
            // returning an id.
            return employer.Id_Emp;
        }

        #region CRUD

        /// <summary>
        /// Displays a single entry
        /// </summary>
        /// <param name="id"></param>
        public Advert Details(int id=0)
        {
            // Returns null when no advert has this id; the default 0 matches none of the fake
            // entries.
            return (advertFakeTable.FirstOrDefault(adv => adv.AdvertID == id));
        }

     
        /// <summary>
        /// Accessed by GET. Loads the current data entry and truff it to the edit menu. 
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public Advert Edit(EditReturn e)
        {
            return (advertFakeTable.FirstOrDefault(adv => adv.AdvertID == e.Id));
        }

        /// <summary>
        /// Saves the new edition for a job vacancy. Prepares derived variables from the edition that have been made. 
        /// </summary>
        /// <param name="entry"></param>
        public Advert Edit(Advert entry)
        {
            //Establishes a relation between the employer enterprise's and the advert's key
            Employer employer = employersFakeTable.FirstOrDefault(empl => empl.CompanyName == "Peperoni");
            // The first fake employer is always attached here, and entry.Id_Emp is left exactly as
            // passed in.
            entry.Employer = employer;
            // Each save moves the advert to the top of both post lists.
            entry.PublicationDate = System.DateTime.Now;
            // FindIndex returns -1 for an unknown AdvertID, and RemoveAt(-1) then throws.
            int index = advertFakeTable.FindIndex(adv => adv.AdvertID == entry.AdvertID);
            advertFakeTable.RemoveAt(index);
            // Inserting at the same index keeps the other adverts in their list order.
            advertFakeTable.Insert(index, entry);
            return (advertFakeTable.FirstOrDefault(adv => adv.AdvertID == entry.AdvertID));

        }

        /// <summary>
        /// Adds the data entry to the list
        /// </summary>
        /// <param name="entry"></param>
        public void Create(Advert entry)
        {

            // The entry is stored unchanged: no id, date or employer is assigned, and with a
            // duplicate AdvertID the lookups return the earlier entry.
            advertFakeTable.Add(entry);
        }


        /// <summary>
        /// (HttpGet) Return the data entry to be deleted
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Advert Delete(int id=0)
        {

            Advert advert = advertFakeTable.FirstOrDefault(adv => adv.AdvertID == id);
            return advert;
        }

        /// <summary>
        /// Gets the entry instance and removes it. Returns false if the entry is not found.
        /// </summary>
        /// <param name="id"></param>
        public bool DeleteConfirmed(int id)
        {
            
            Advert advert = advertFakeTable.FirstOrDefault(adv => adv.AdvertID == id);
            if (advert == null)
                return false;
            else
            {
            // Both tables are static, so removals and edits last for every instance until the
            // process restarts.
            advertFakeTable.Remove(advert);
            return true;
            }

            
        }
        #endregion


        public IEnumerable<Advert> ListLastPosts()
        {
            // The fake table holds four adverts, so all are returned, ordered AdvertID 1, 2, 3, 4
            // by descending PublicationDate.
            return advertFakeTable.OrderByDescending(entries => entries.PublicationDate).Take(20).ToList();
        }

        public Advert DetailsSearchers(int id = 0)
        {
            return (advertFakeTable.FirstOrDefault(adv => adv.AdvertID == id));
        }
 
    }
}
