/*
 * Manages the car catalogue and wishlist rows through the Entity Framework context, with a new
 * context opened and disposed in every method. The maker listings are identical queries that each
 * match one fixed company name, and showLatest matches the model text instead. updatecar loads the
 * stored car and copies the form values onto it, so only the tracked entity is saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.Entity;

using System.Data.SqlClient;
using System.Data.Sql;
using System.Web.Mvc;

namespace ralriTor.Models
{
   

    public class carsrelated:Istoreforcarrelated
    {


        public void addcar(Car obj)
        {
           using( Database1Entities1 c=new Database1Entities1())
           {
               c.Cars.Add(obj);
               c.SaveChanges();
           }
        }
        public Car searchforupdate(String id)
        {
            using (Database1Entities1 c = new Database1Entities1())
            {
                // Returns null when no car has this key.
                return c.Cars.Find(id);
            }
        }

        public void updatecar( Car obj1)
        {
            using (Database1Entities1 c = new Database1Entities1())
            {
                // First throws if no car has this cid. The image is not copied, so an update keeps
                // the stored image, and reassigning cid changes nothing because the car was
                // matched on it.
                Car car = c.Cars.First(x => x.cid == obj1.cid);
                car.cid = obj1.cid;
                car.model = obj1.model;
                car.company = obj1.company;
                car.price = obj1.price;
                car.addingdate = obj1.addingdate;
                c.SaveChanges();
            }
        }




        public void  deletecar(String id)
        {
         using(Database1Entities1 c=new Database1Entities1())
         {
             // First throws when the id is missing, so deleting an unknown car fails before
             // Remove.
             Car car= c.Cars.First(x => x.cid == id);
             c.Cars.Remove(car);
             c.SaveChanges();

         }

        }
  

        public List<Car> showbmw()
        {
            using (Database1Entities1 c = new Database1Entities1())
            {
                // Matches the company text "BMW" exactly as written; the other maker methods below
                // differ only in the name they compare.
                var list = c.Cars
                .Where(x => x.company.Equals("BMW"))
               .ToList<Car>();

                return list;
            }
        }

            public List<Car> shownissan()
            {
                using (Database1Entities1 c = new Database1Entities1())
                {
                    var list = c.Cars
                    .Where(x => x.company.Equals("Nissan"))
                   .ToList<Car>();

                    return list;
                }
            }
            public List<Car> showford()
            {
                using (Database1Entities1 c = new Database1Entities1())
                {
                    var list = c.Cars
                        .Where(x => x.company.Equals("Ford"))
                       .ToList<Car>();

                    return list;
                }
            }
            public List<Car> showsuzuki()
            {
                using (Database1Entities1 c = new Database1Entities1())
                {
                    var list = c.Cars
                        .Where(x => x.company.Equals("Suzuki"))
                       .ToList<Car>();

                    return list;
                }
            }
            public List<Car> showtoyota()
            {
                using (Database1Entities1 c = new Database1Entities1())
                {
                    var list = c.Cars
                        .Where(x => x.company.Equals("Toyota"))
                       .ToList<Car>();

                    return list;
                }
            }
            public List<Car> showmercedes()
            {
                using (Database1Entities1 c = new Database1Entities1())
                {
                    var list = c.Cars
                        .Where(x => x.company.Equals("Mercedes"))
                       .ToList<Car>();

                    return list;
                }
            }

            public List<Car> showLatest()
            {
                using (Database1Entities1 c = new Database1Entities1())
                {
                    // Selects by the model column holding "Latest", not by addingdate.
                    var list = c.Cars
                        .Where(x => x.model.Equals("Latest"))
                       .ToList<Car>();

                    return list;
                }
            }
       
        public List<Car> Showcars()
        {


            using (Database1Entities1 c = new Database1Entities1())
            {
                // Loads every car row into memory.
                return c.Cars.ToList();
            }
        }


        public void addtowishlist(string carid, String id)
        {
            using (Database1Entities1 c = new Database1Entities1())
            {
                // Each call inserts a new row, so adding the same car twice gives two entries.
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
                // Returns only the wishlist rows for this user id; the query does not Include the
                // related Car or User.
                var list =
                (from p in c.wlists
                 where p.Uid.Equals(id)
                 select p).ToList<wlist>();

                return list;


            }
        }



    }




}
