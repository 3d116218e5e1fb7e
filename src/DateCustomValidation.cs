using System.ComponentModel.DataAnnotations;
using System;


namespace DeleteUpdateItemsDb.Models
{
    /// <summary>
    /// Custom Validation according to the date system. It must be later than today's date.
    /// 
    /// </summary>
    public class DateCustomValidation : ValidationAttribute
    {

        /// <summary>
        /// User can select only dates bigger than today
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public override bool IsValid(object value)
        {
            // The value must be a boxed DateTime; a null or a value of any other type makes this
            // cast throw instead of failing validation.
            DateTime toValidate = (DateTime)value;
            DateTime today=DateTime.Today;
            // The comparison is strict against midnight today, so today's date alone fails, while
            // a time later today or any later day passes.
            if (toValidate > today)
                return true;
            else
                return false;
        }
        
    }
}
