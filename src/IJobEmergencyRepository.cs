/*
 * Contract shared by the database and in-memory advert repositories so either can be swapped in;
 * the database version needs UserName set before ListMyLastPosts, Create or Edit(Advert), which
 * find the employer by it.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace DeleteUpdateItemsDb.Models
{
    public interface IJobEmergencyRepository
    {

        string UserName { get; set; }

        IEnumerable<Advert> ListMyLastPosts();

        int GetEmpId(string companyName);

        Advert Details(int id = 0);

        Advert Edit(EditReturn e);

        Advert Edit(Advert entry);

        Advert Delete(int id = 0);

        bool DeleteConfirmed(int id);

        void Create(Advert entry);

        IEnumerable<Advert> ListLastPosts();

        Advert DetailsSearchers(int id = 0);
    }
}
