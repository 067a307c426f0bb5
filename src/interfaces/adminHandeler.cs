/*
 * Handles administrator accounts and the tourist statistics shown to administrators. Passwords are
 * stored only as the output of Password.Hash and are checked with Password.Matches in both login
 * and change. The count properties query the tourists table again on every read and ignore writes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace MvcApplication2.Models.interfaces
{
    public class adminHandeler : adminInterface
    {
        public int login(string u,string p)
        {
            // if match then return number else return -1
            int n = -1;
            using (var db = new Database1Entities())
            {
                // Usernames are not checked for uniqueness here, so only the first row with that
                // username is tested.
                admin result = db.admins.FirstOrDefault(x => x.username == u);
                if(result!=null)
                {
                    if(Password.Matches(p, result.password))
                    {
                        // The admin's Id is the success value, so -1 stands for both an unknown
                        // username and a wrong password.
                        n = result.Id;
                    }
                }
            }
            return n;
        }


        public void add(admin a)
        {
            using (var db = new Database1Entities())
            {
                // Hashes in place on the caller's object, so after add its password field holds
                // the hash rather than the entered text.
                a.password = Password.Hash(a.password);
                db.admins.Add(a);
                db.SaveChanges();
            }
        }


        public void delete(string u)
        {
            using (var db = new Database1Entities())
            {
                // Removes only the first admin whose username matches; an unknown username does
                // nothing.
                admin res = db.admins.FirstOrDefault(x => x.username == u);
                if(res!=null)
                {
                    db.admins.Remove(res);
                    db.SaveChanges();
                }
            }
        }


        public List<admin> view()
        {
            using(var db=new Database1Entities())
            {
                return db.admins.ToList();
            }
        }
        public void change(string o,string n,int id)
        {
            using(var db=new Database1Entities())
            {
                admin  res = db.admins.Find(id);
                // The new password is stored only when the old one matches; otherwise the call
                // returns without any sign of failure.
                if(res!=null && Password.Matches(o, res.password))
                {
                    res.password = Password.Hash(n);
                    db.SaveChanges();
                }
            }
        }
        public List<tourist> viewUsers()
        {
            using(var db=new Database1Entities())
            {
                return db.tourists.ToList();
            }
        }

        public int active
        {
            get
            {
                using (var db = new Database1Entities())
                {
                    // Counts tourists whose status equals "active", a value that
                    // tourHandeler.login sets and signout replaces with "inactive".
                    return db.tourists.Count(x => x.status == "active");
                }
            }

            // The setter does nothing; it exists because adminInterface declares the property with
            // both get and set.
            set
            {

            }
        }

        public int total
        {
            get
            {
                using (var db = new Database1Entities())
                {
                    return db.tourists.Count();
                }

            }

            set
            {

            }
        }

        public int male
        {
            get
            {
                using(var db=new Database1Entities())
                {
                    // Counts rows whose gender equals "male"; any other spelling falls outside
                    // this count.
                    return db.tourists.Count(x => x.gender == "male");
                }
            }

            set
            {
            }
        }
    }
}
