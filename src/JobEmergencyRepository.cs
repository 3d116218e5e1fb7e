using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.Entity;
using System;
using System.ComponentModel.DataAnnotations;

namespace DeleteUpdateItemsDb.Models
{

    /// <summary>
    /// This class contents all the needed methods for the JobEmergencyRepositry Model 
    /// </summary>
    public class JobEmergencyRepository:IJobEmergencyRepository, IDisposable
    {

        /// <summary>
        /// One context per repository instance; Dispose releases it.
        /// </summary>
        private MiniProjectZalvaNixEntities db = new MiniProjectZalvaNixEntities();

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
        /// Displays the last twenty posts
        /// </summary>
        public IEnumerable<Advert> ListLastPosts()
        {
            // At most the twenty most recently published adverts, across all employers.
            return db.Adverts.OrderByDescending(entries => entries.PublicationDate).Take(20).ToList();
        }

        /// <summary>
        /// Displays a single advert to a searcher
        /// </summary>
        /// <param name="id"></param>
        public Advert DetailsSearchers(int id = 0)
        {
            // Find returns null for an unknown id.
            Advert advert = db.Adverts.Find(id);
            return (advert);
        }

       
        /// <summary>
        /// Displays the last posts made by a company. The user name have to be sent by the user by ViewBag.
        /// </summary>
        public IEnumerable<Advert> ListMyLastPosts()
        {
            // UserName must match a CompanyName, or GetEmpId throws before any query runs.
            int empId = this.GetEmpId(UserName);
            return db.Adverts.Where(Entry=> Entry.Id_Emp==empId).OrderByDescending(Entry => Entry.PublicationDate).ToList();
        }

        /// <summary>
        /// 
        /// This method returns a id from a given company name
        /// </summary>
        /// <param name="companyName"></param>
        public int GetEmpId(string companyName)
        {
            Employer employer = db.Employers.FirstOrDefault(empl => empl.CompanyName == companyName);
            // An unmatched company name leaves employer null, so this throws instead of returning
            // an id.
            return employer.Id_Emp;
        }


        /// <summary>
        /// Displays a single advert
        /// </summary>
        /// <param name="id"></param>
        public Advert Details(int id=0)
        {
            // Find checks entities the context already tracks before querying the database.
            Advert advert = db.Adverts.Find(id);
            return (advert);
        }

     
        /// <summary>
        /// Accessed by GET. Loads the current data entry and truff it to the edit menu. 
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public Advert Edit(EditReturn e)
        {
            return (db.Adverts.Find(e.Id));
        }

        /// <summary>
        /// Saves the new edition for a job vacancy. Prepares derived variables from the edition that have been made. 
        /// Returns null if the advert is not the logged company's.
        /// </summary>
        /// <param name="entry"></param>
        public Advert Edit(Advert entry)
        {
            //Establishes a relation between the employer enterprise's and the advert's key
            Employer employer = db.Employers.FirstOrDefault(empl => empl.CompanyName == this.UserName);
            // The ownership check runs against stored rows before entry is attached; if UserName
            // matches no employer it fails, so employer is non-null past this point.
            if (!db.Adverts.Any(adv => adv.AdvertID == entry.AdvertID && adv.Employer.CompanyName == this.UserName))
                return null;
            entry.Employer = employer;
            entry.PublicationDate = System.DateTime.Now;

            // Marking the entry Modified writes every column from entry, so fields the form left
            // empty overwrite stored values.
            db.Entry(entry).State = System.Data.Entity.EntityState.Modified;
            db.SaveChanges();
            return entry;

        }

        /// <summary>
        /// (HttpGet) Return the data entry corresponding to the id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Advert Delete(int id=0)
        {
            Advert advert = db.Adverts.Find(id);
            return advert;
        }

        /// <summary>
        /// Link this data entry with the enterprise employer logged
        /// </summary>
        /// <param name="entry"></param>
        public void Create(Advert entry)
        {
            Employer employer = db.Employers.FirstOrDefault(empl => empl.CompanyName == this.UserName);
            // GetEmpId throws for an unknown UserName before anything is added.
            entry.Id_Emp = this.GetEmpId(this.UserName);
            entry.Employer = employer;
            // The publication date is always set by the server, never taken from the posted entry.
            entry.PublicationDate = System.DateTime.Now;
            db.Adverts.Add(entry);
            db.SaveChanges();
        }

        /// <summary>
        /// Gets the entry instance and removes it. Returns false if the entry is not found or is not the logged company's.
        /// </summary>
        /// <param name="id"></param>
        public bool DeleteConfirmed(int id)
        {
            Advert advert = db.Adverts.Find(id);
            // The null test runs first, so a missing advert returns false without looking up the
            // user; an unknown UserName still throws when the advert exists.
            if (advert == null || advert.Id_Emp != this.GetEmpId(this.UserName))
                return false;
            else
            {
            db.Adverts.Remove(advert);
            db.SaveChanges();
            return true;
            }
        }

        /// <summary>
        /// Disposes the database context
        /// </summary>
        public void Dispose()
        {
            // Disposing the repository disposes the context; later calls on this instance fail.
            db.Dispose();
        }
  
    }
}
