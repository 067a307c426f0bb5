/*
 * Saves a new booking in its own context and inserts it as given, with no check on its tour,
 * tourist or date.
 */
using System.Web;

namespace MvcApplication2.Models.interfaces
{
    public class bookingHandeler : bookingInterface
    {
        public void add(booking b)
        {
            using(var db=new Database1Entities())
            {
                db.bookings.Add(b);
                db.SaveChanges();
            }
        }
    }
}
