/*
 * Handles customer and admin sign-in, sign-up, logout, buy-now and wish-list actions over an
 * injected Istoreforaccount. Login actions record the signed-in name in session, under key "u" for
 * customers and "n" for admins. Later actions read "u" to decide whether to serve the page or
 * redirect to the login view with a TempData message. The wish-list page queries the Entity
 * Framework context directly instead of going through the store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ralriTor.Models;
namespace ralriTor.Controllers
{
    public class AccountController : Controller
    {
        /// <summary>
        /// Set only by the one-argument constructor that Ninject uses.
        /// </summary>
        Istoreforaccount obj;
        public AccountController()
        {
            
        }
         public AccountController(Istoreforaccount ac)
        {
            obj = ac;
        }

         public ActionResult logincheck1(Admin u)
         {
             // On success the admin id goes into Session["n"], which AdminController checks before
             // serving admin pages; on failure the admin login view is shown again.
             if (obj.adminlogin(u.AId, u.Apwd))
             {
                 Session["n"] = u.AId;
                 return RedirectToAction("Adminside", "Admin");

             }
             else
             {
                 return View("Adminlogin");
             }
         }
        
        //action for login check
        public ActionResult logincheck(User u)
        {
            // A failed customer login shows the Signup view, not the login view.
            if(obj.login(u.Usedname,u.pwd))
            {
                Session["u"] = u.Usedname;
                return RedirectToAction("bmw","Product");

            }
            else
            {
                return View("Signup");
            }

        }
        
        //Action for Customer login
        public ViewResult login()
        {
        return View();
        }

          public ViewResult Adminlogin()
        {
        return View();
        }

        //action for customer registration
        public ViewResult Signup()
        {
            return View();
        }

        //action for add User

        public ActionResult adduser(User r)
        {
           
           obj.signup(r);
            return RedirectToAction("bmw", "Product");
        }

        //check availability
        public JsonResult CheckUserName()
        {
            string userName = Request["userName"];
            // The true or false from availabilitycheck is sent as JSON and allowed over GET, so a
            // client-side check can call it with a plain request.
            bool isAvailable = obj.availabilitycheck(userName);
            return Json(isAvailable, JsonRequestBehavior.AllowGet);

        }

       
        public ActionResult verifyuser()
        {
            return RedirectToAction("Index");

        } 
        
        //action for log out
        public ActionResult logout()
        {
            // Clears every session key, signing out customer and admin alike.
            Session.Clear();
            return RedirectToAction("index", "Home");
        }


        //action for send message custom product request
        public ActionResult message()
        {
            return View();
        }
           //action for chart
        public ViewResult chart()
        {
            return View();
        }
      
        //action for add product 
        public ActionResult registercar()
        {
            return View();
        }

        //Action for buy now
        public ActionResult BuyNow()
        {
            var id = Request["id"];
            // Only a signed-in customer reaches the buy-now view; its model is whatever the store
            // returns for the requested id.
            if (Session["u"] != null)
           {
               return View(obj.buynow(id));
            }
            else
            {
                TempData["Message"] = "plz Login First!";
                  return RedirectToAction("login", "Account");
            }
        }

        //Action for add to WishList
        public ActionResult WishList(string idy)
        {
            if (Session["u"] != null)
            {
                List<Car> cars = new List<Car>();
                string uid = Session["u"].ToString();
                // The context is disposed when this block ends, after the cars list is filled, so
                // the view gets an in-memory list.
                using (Database1Entities1 webDB = new Database1Entities1())
                {
                    IQueryable<wlist> items = webDB.wlists.Where(x => x.Uid.Equals(uid));
                    foreach (wlist item in items)
                    {
                        // Find looks up each wish-list entry's car id by key; an id with no
                        // matching car adds null to the list.
                        Car car = webDB.Cars.Find(item.Cid);
                        cars.Add(car);
                    }
                }
                return View(cars);



            }
            else
            {
                TempData["Message"] = "plz Login First!";
                return RedirectToAction("login", "Account");

            }
        }
       
        //Action for successfull message

        public ViewResult successfullmessage()
        {
            return View();
        }
        public ActionResult WishListMethod()
        {
            var id = Request["id"];
            if (Session["u"] != null)
            {
                string user = Session["u"].ToString();
                // Stores the requested car id against the signed-in user name, then shows the
                // success page.
                obj.addtowishlist(id, user);

                return RedirectToAction("successfullmessage", "Account");
            }
            else
            {
                TempData["Message"] = "plz Login First!";
                return RedirectToAction("login", "Account");
            }
            
        }
    }
}
