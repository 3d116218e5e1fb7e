/*
 * Form model for posting an advert: the annotations on Message and WorkingDate are checked by
 * model validation, and Categories gives the list of category names offered for selection, while
 * Category and Location carry no validation attributes, so any value the binder produces passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;

namespace DeleteUpdateItemsDb.Models
{
    public class NewAdd
    {
        /// <summary>
        /// Message must be 6 to 100 characters; in the error text {0} becomes the property's
        /// display name and {2} the minimum, so a 3-character message reports that it must be at
        /// least 6 long.
        /// </summary>
        [StringLength(100, ErrorMessage = "The {0} must be at least {2} characters long.", MinimumLength = 6)]
        [Required]
        public string Message { get; set; }

        /// <summary>
        /// DateCustomValidation accepts only dates strictly after DateTime.Today, so with today as
        /// 1 May a date of 1 May fails and 2 May passes; since the property is a non-nullable
        /// DateTime, the attribute's cast always receives a date.
        /// </summary>
        [DataType(DataType.Date)]
        [Required]
        [DateCustomValidation(ErrorMessage="Date selected must be on or after today")]
        public DateTime WorkingDate { get; set; }

        /// <summary>
        /// Bellows it is the list of job vacancies categories. The reference was taken from jobcentral.ie
        /// </summary>
        private List<string> categories = new List<string>() 
        {
            "All the categories",
            "Accountancy, Banking, Financial services & Insurance",
            "Beauty, Hair Care, Leisure & Sport",
            "Construction, Architecture & Property",
            "Customer Service, Call Centres & Languages",
            "Education, Childcare & Training",
            "Engineering & Utilities",
            "Environmental, Health Safety",
            "Executive",
            "Graduate",
            "Hotel &amp; Catering",
            "HR & Recruitment",
            "IT",
            "Marketing",
            "Medical Professionals & Healthcare",
            "Production, Manufacturing & Materials",
            "Public Sector",
            "Publishing, Media & Creative Arts",
            "Retailing, Wholesaling & Purchasing",
            "Sales",
            "Science, Pharmaceutical & Food",
            "Secretarial & Admin",
            "Security, Trades & General Services",
            "Social & Not for Profit",
            "Telecoms",
            "Tourism, Travel & Airlines",
            "Transport, Warehousing & Motor",
            "Hello"
        };

        /// <summary>
        /// Static and rebuilt on every read, so each caller gets its own 35-entry list and changes
        /// to one copy never reach another caller or the next read.
        /// </summary>
        public static List<string> Categories
        {
            get
            {
                return new List<string>(){
                    "Business",
                    "Customer Service",
                    "Chef Jobs",
                    "Childcare",
                    "Construction and Engineering",
                    "Drivers",
                    "Education and Training",
                    "Finance and Insurance",
                    "Fitness and Leisure",
                    "Hair and Beauty",
                    "Healthcare and Medical", 
                    "Hotels",
                    "HR and Recruitment",
                    "IT",
                    "Logistics and Shipping",
                    "Managers and Supervisors",
                    "Manufacturing and Engineering",
                    "Marketing and Market Research",
                    "Media and Publishing",
                    "Miscellaneous",
                    "Multi-lingual",
                    "Pharmaceutical and Science",
                    "Promotions and Merchandising",
                    "Property and Auctioneering",
                    "Pubs, Clubs and Restaurants",
                    "Retail",
                    "Sales",
                    "Secretarial, Admin and PA",
                    "Senior Appointments",
                    "Tech Support and Services",
                    "Trades, Operative and Manual",
                    "Travel and Tourism",
                    "Voluntary and Charity Work",
                    "Work Experience and Internship",
                    "Other"
                };
            }
        }

        /// <summary>
        /// Free text: nothing here ties it to an entry of Categories.
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// Like Category, it carries no validation attribute.
        /// </summary>
        public counties Location { get; set; }

    }
}
