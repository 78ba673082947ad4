/*
 * Carries out user and admin account work, plus a few wishlist and car lookups, against the Entity
 * Framework context. Each method opens its own Database1Entities1 in a using block, so no state is
 * shared between calls and every change is saved before the context is disposed. Passwords are
 * handled in two steps: signup hashes User.pwd with Crypto.HashPassword, and login later checks a
 * typed password against that hash. Admin login instead compares the stored text directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Web.Helpers;

namespace ralriTor.Models
{
    

    public class Accountrelated : Istoreforaccount
    {
        public bool login(string n, string p)
        {
            using (Database1Entities1 c = new Database1Entities1())
            {
                // The name filter runs in SQL, and AsEnumerable moves the password check into
                // memory because VerifyHashedPassword cannot be translated; a null p counts as no
                // match.
                int count = c.Users.Where(x => x.Usedname.Equals(n)).AsEnumerable().Count(x => p != null && Crypto.VerifyHashedPassword(x.pwd, p));
                if (count > 0)
                    return true;
                else
                    return false;
            }

        }

        public bool adminlogin(string n, string p)
        {
            using (Database1Entities1 c = new Database1Entities1())
            {
                int count = c.Admins.Where(x => x.AId.Equals(n) && x.Apwd.Equals(p)).Count();
                if (count > 0)
                    return true;
                else
                    return false;
            }

        }
        public void signup(User obj)
        {
            using (Database1Entities1 c = new Database1Entities1())
            {
                // Overwrites the caller's object, so after signup obj.pwd holds the hash, not the
                // typed text.
                obj.pwd = Crypto.HashPassword(obj.pwd);
                c.Users.Add(obj);
                c.SaveChanges();
            }

        }


        public bool availabilitycheck(string n)
        {
            using (Database1Entities1 c = new Database1Entities1())
            {
                // True means the name is free; signup does not make this check itself.
                int count = c.Users.Where(x => x.Usedname.Equals(n)).Count();
                if (count > 0)
                    return false;
                else
                    return true;
            }

        }

        public void addtowishlist(string carid, String id)
        {
            using (Database1Entities1 c = new Database1Entities1())
            {
                wlist w = new wlist();
                w.Uid = id;
                w.Cid = carid;

                c.wlists.Add(w);
                c.SaveChanges();
            }



        }

        public List<wlist> showlist(string id)
        {
            using (Database1Entities1 c = new Database1Entities1())
            {
                var list =
                (from p in c.wlists
                 where p.Uid.Equals(id)
                 select p).ToList<wlist>();

                 return list;


            }
        }
        public Car buynow(string id)
        {
            using (Database1Entities1 c = new Database1Entities1())
            {
                // Find looks up by primary key and returns null when no car matches.
                return c.Cars.Find(id);
            }
        }


       

    }
}
