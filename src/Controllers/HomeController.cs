/*
 * Serves the home page, an AJAX model lookup and a car detail page, querying cars by exact model
 * name through a context created per controller instance.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ralriTor.Models;

namespace ralriTor.Controllers
{
    public class HomeController : Controller
    {

        Database1Entities1 cx = new Database1Entities1();


        public ViewResult Index()
        {
            return View();
        }
         
        //Action for Search Product

        public JsonResult searchpro()
        {
            string proname = Request["model"];
            // Returns the matching model name as JSON, or false when no car has that exact model.
            Car car = cx.Cars.Where(x => x.model.Equals(proname)).FirstOrDefault();
            if (car != null)
            {
                return Json(car.model, JsonRequestBehavior.AllowGet);
            }
            else
            {
                return Json(false, JsonRequestBehavior.AllowGet);
            }

        }

        //Action for detail page


        public ViewResult detail()
        {
            string model = Request["data"];
             // First throws when no car matches, so an unknown model fails the request instead of
             // rendering an empty page.
             Car car = cx.Cars.Where(x => x.model.Equals(model)).First();
           
           
            ViewBag.model = car.model;
            ViewBag.cid = car.cid;
            ViewBag.company = car.company;
            ViewBag.price = car.price;
            ViewBag.image = car.image;
            
             return View();
        }
    }
}
