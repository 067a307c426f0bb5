/*
 * Tourist entity used for registration and login. Data annotations require most of its fields, and
 * the bookings collection links it to booking rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace MvcApplication2.Models
{
    public class tourist
    {
        public tourist()
        {
            // An empty set means a newly built tourist never has a null bookings collection.
            bookings = new HashSet<booking>();
        }
        public int Id { get; set; }
        [Required(ErrorMessage = "Enter Fname")]
        public string fname { get; set; }
        [Required(ErrorMessage = "Enter Lname")]
        public string lname { get; set; }
        [Required(ErrorMessage = "Enter CNIC")]
        public string cnic { get; set; }
        /// <summary>
        /// Not required and not set by tourHandeler.add. login writes "active" and signout writes
        /// "inactive", so until the first login it keeps whatever value the caller gave.
        /// </summary>
        public string status { get; set; }
        [Required(ErrorMessage = "Enter Gender")]
        public string gender { get; set; }
        [Required(ErrorMessage = "Enter contact")]
        public string contact { get; set; }
        /// <summary>
        /// Once tourHandeler.add has run, this holds the value from Password.Hash rather than the
        /// entered text.
        /// </summary>
        [Required(ErrorMessage = "Enter Password")]
        public string password { get; set; }
        /// <summary>
        /// Login looks tourists up by this field and uses the first match.
        /// </summary>
        [Required(ErrorMessage = "Enter Username")]
        public string username { get; set; }
    
        public virtual ICollection<booking> bookings { get; set; }
    }
}
