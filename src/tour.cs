/*
 * Tour entity mapped to the tours set. Data annotations require the heading, description and
 * location, and the bookings collection links each tour to its booking rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;



namespace MvcApplication2.Models
{
    public class tour
    {
        public tour()
        {
            // Starting with an empty set means a newly built tour never has a null bookings
            // collection.
            bookings = new HashSet<booking>();
        }
        public int Id { get; set; }
        [Required(ErrorMessage ="Enter Description")]
        public string desc { get; set; }
        [Required(ErrorMessage ="Enter Location")]
        public string location { get; set; }
        /// <summary>
        /// Has no Required attribute, so a tour may be saved without a picture.
        /// </summary>
        public string picture { get; set; }
        [Required(ErrorMessage ="Enter Heading")]
        public string head { get; set; }
    
        public virtual ICollection<booking> bookings { get; set; }
    }
}
