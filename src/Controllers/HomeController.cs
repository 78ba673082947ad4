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
            Car user = new Car();
            user = cx.Cars.Where(x => x.model.Equals(proname)).FirstOrDefault();
            if (user != null)
            {
                string cid = user.model;
                return Json(cid, JsonRequestBehavior.AllowGet);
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
             Car user = new Car();
              user = cx.Cars.Where(x => x.model.Equals(model)).First();
           
           
            ViewBag.model = user.model;
            ViewBag.cid = user.cid;
            ViewBag.company = user.company;
            ViewBag.price = user.price;
            ViewBag.image = user.image;
            
             return View();
        }
    }
}
