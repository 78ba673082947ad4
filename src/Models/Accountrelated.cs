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
        Database1Entities1 cx = new Database1Entities1();
        public bool login(string n, string p)
        {
            using (Database1Entities1 c = new Database1Entities1())
            {
                int ff = c.Users.Where(x => x.Usedname.Equals(n)).AsEnumerable().Count(x => p != null && Crypto.VerifyHashedPassword(x.pwd, p));
                if (ff > 0)
                    return true;
                else
                    return false;
            }

        }

        public bool login1(string n, string p)
        {
            using (Database1Entities1 c = new Database1Entities1())
            {
                int ff = c.Admins.Where(x => x.AId.Equals(n) && x.Apwd.Equals(p)).Count();
                if (ff > 0)
                    return true;
                else
                    return false;
            }

        }
        public void signup(User obj)
        {
            using (Database1Entities1 c = new Database1Entities1())
            {
                obj.pwd = Crypto.HashPassword(obj.pwd);
                c.Users.Add(obj);
                c.SaveChanges();
            }

        }


        public bool availabilitycheck(string n)
        {
            using (Database1Entities1 c = new Database1Entities1())
            {
                int ff = c.Users.Where(x => x.Usedname.Equals(n)).Count();
                if (ff > 0)
                    return false;
                else
                    return true;
            }

        }

        public void addtowisllist(string carid, String id)
        {
            using (Database1Entities1 c = new Database1Entities1())
            {
                var aa = c.Cars.Find(carid);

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
                var aa =
                (from p in c.wlists
                 where p.Uid.Equals(id)
                 select p).ToList<wlist>();

                 return aa;


            }
        }
        public Car buynow(string v)
        {
            using (Database1Entities1 c = new Database1Entities1())
            {
                Car sk = new Car();
                sk = c.Cars.Find(v);

                return sk;
            }
        }


       

    }
}
