/*
 * Links a tourist to a tour on a date through their integer Ids.
 */
using System;

namespace MvcApplication2.Models
{
    public class booking
    {
        public int Id { get; set; }
        public int tourId { get; set; }
        public int touristId { get; set; }
        public DateTime date { get; set; }
    }
}
