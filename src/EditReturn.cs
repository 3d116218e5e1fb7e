/*
 * Carries only the advert Id that the loading Edit overload looks up.
 */
using System.Web;

namespace DeleteUpdateItemsDb.Models
{
    public class EditReturn
    {
        public int Id { get; set; }
    }
}
