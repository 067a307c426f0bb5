/*
 * Reads and changes tour rows. Each method opens its own context, runs one query or one save, and
 * disposes the context, so no tracked state carries over between calls. cancel is not declared in
 * ToursInterface and can only be called through this class type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace MvcApplication2.Models.interfaces
{
    public class ToursHandeler : ToursInterface
    {
        public List<tour> view()
        {
            using (var db=new Database1Entities())
            {
                // ToList runs the query before the using block disposes the context.
                return db.tours.ToList();
            }
        }

        public void add(tour t)
        {
            using(var db=new Database1Entities())
            {
                db.tours.Add(t);
                db.SaveChanges();
            }
        }

        public void delete(int id)
        {
            using (var db=new Database1Entities())
            {
                // Find looks the row up by key; an unknown id leaves the table untouched.
                var res = db.tours.Find(id);
                if(res!=null)
                {
                    db.tours.Remove(res);
                    db.SaveChanges();
                }
            }
        }

        public void cancel(string tn, int id)
        {
            using (var db = new Database1Entities())
            {
                // Only the first tour whose location equals tn is used; other tours with the same
                // location keep their bookings.
                var res = db.tours.FirstOrDefault(x => x.location == tn);
                if (res != null)
                {
                    // Keeps only future bookings, because DateTime.Compare(Now, date) < 0 means
                    // the booking date is later than now. For tour 3 and tourist 5 with bookings
                    // dated yesterday and next week, only next week's booking is removed.
                    var bookings = db.bookings.Where(x => x.tourId == res.Id && x.touristId == id && DateTime.Compare(DateTime.Now, x.date) < 0).ToList();
                    for (int i = 0; i < bookings.Count; i++)
                    {
                        db.bookings.Remove(bookings[i]);
                    }
                    db.SaveChanges();
                }
            }
        }

        public void update(tour t)
        {
            using(var db=new Database1Entities())
            {
                var res = db.tours.FirstOrDefault(x => x.Id == t.Id);
                if(res!=null)
                {
                    // Only the heading and description are copied; the stored location and picture
                    // stay as they were.
                    res.head = t.head;
                    res.desc = t.desc;
                    db.SaveChanges();
                }
            }
        }
    }
}
