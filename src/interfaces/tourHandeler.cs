/*
 * Manages tourist accounts: registration, removal, login, sign-out and cancelling future bookings.
 * login and signout switch the status field between "active" and "inactive", and
 * adminHandeler.active counts that field. A tourist therefore counts as active from a successful
 * login until signout. Each method uses a fresh context and saves at most once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace MvcApplication2.Models.interfaces
{
    public class tourHandeler : tourInterface
    {
        public void add(tourist tt)
        {
            using (var db=new Database1Entities())
            {
                // This changes the caller's object, leaving its password field holding the hash.
                tt.password = Password.Hash(tt.password);
                db.tourists.Add(tt);
                db.SaveChanges();
            }
        }

        public void delete(string u)
        {
            using (var db=new Database1Entities())
            {
                var user = db.tourists.FirstOrDefault(x => x.username == u);
                if (user != null)
                {
                    // Bookings are removed before the tourist, and both deletions are sent in the
                    // single SaveChanges below.
                    var bookings = db.bookings.Where(x => x.touristId == user.Id).ToList();
                    for(int c=0;c<bookings.Count;c++)
                    {
                        db.bookings.Remove(bookings[c]);
                    }
                    db.tourists.Remove(user);
                    db.SaveChanges();
                }
            }
        }

        public int login(string u,string p)
        {
            int n = -1;
            using (var db = new Database1Entities())
            {
                tourist result = db.tourists.FirstOrDefault(x => x.username == u);
                if (result != null)
                {
                    if (Password.Matches(p, result.password))
                    {
                        // Returns the tourist's Id on success and -1 otherwise; status changes
                        // only when the password matches.
                        n = result.Id;
                        result.status = "active";
                        db.SaveChanges();
                    }
                }
            }
            return n;
        }

        public void cancel(string tn,int id)
        {
            using(var db=new Database1Entities())
            {
                var res = db.tours.FirstOrDefault(x => x.location == tn);
                if(res!=null)
                {
                    // Same rule as ToursHandeler.cancel: only bookings dated after now, for the
                    // first tour at location tn and for tourist id, are removed.
                    var bookings = db.bookings.Where(x => x.tourId == res.Id && x.touristId == id && DateTime.Compare(DateTime.Now,x.date)<0).ToList();
                    for(int i=0;i<bookings.Count;i++)
                    {
                        db.bookings.Remove(bookings[i]);
                    }
                    db.SaveChanges();
                }
            }
        }

        public void signout(int id)
        {
            using(var db=new Database1Entities())
            {
                var result = db.tourists.FirstOrDefault(x => x.Id == id);
                if (result != null)
                    result.status = "inactive";
               // Runs even when no tourist has that id; in that case nothing has changed and there
               // is nothing to write.
               db.SaveChanges();
            }
        }
    }
}
