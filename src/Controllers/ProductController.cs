/*
 * Car catalog pages: per-brand listings come from the injected carsrelated store, while the search
 * actions query the Entity Framework context directly. The autocomplete action filters a fixed
 * in-memory list.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ralriTor.Models;

namespace ralriTor.Controllers
{
    public class ProductController : Controller
    {
        Database1Entities1 cx = new Database1Entities1();
        carsrelated obj;
        /// <summary>
        /// Takes the concrete carsrelated class, which Ninject can construct without an explicit
        /// binding because it is a concrete type.
        /// </summary>
        public ProductController(carsrelated c)
        {
            obj = c;
        }
        //Action for checking product
        public ViewResult details()
        {
            return View();
        }
        //Action for read more
        public ViewResult readmore()
        {
            return View();
        }

        //For Bmw ViewAction
        public ViewResult bmw()
        {
            return View(obj.showbmw());
        }

        public ViewResult showcars()
        {
            return View();
        }
        

        //For ford ViewAction
        public ViewResult ford()
        {
            return View(obj.showford());
        }

        //For mercedez ViewAction
        public ViewResult mercedes()
        {
            return View(obj.showmercedes());
        }

        //For suzuki ViewAction
        public ViewResult suzuki()
        {
            return View(obj.showsuzuki());
        }

        //For toyota ViewAction
        public ViewResult toyota()
        {
            return View(obj.showtoyota());
        }

        //For nissan ViewAction
        public ViewResult nissan()
        {
            return View(obj.shownissan());
        }

        public ViewResult show()
        {
            return View() ;
        }

        public ActionResult search2()
        {
            var value = Request["value"];
            // Turning off proxy creation makes the query return plain Car objects, so the JSON
            // serializer does not walk lazy-loading proxies.
            cx.Configuration.ProxyCreationEnabled = false;
            // The query is deferred and runs while Json serializes the result, returning every car
            // whose model starts with the value.
            var products = cx.Cars.Where(s => s.model.StartsWith(value));
            
            return Json(products,JsonRequestBehavior.AllowGet);
        }

        public ViewResult search_Product()
        {
            string val = Request["value"];

            // Lists cars whose cid equals the value exactly; an unknown id gives an empty list.
            return View(cx.Cars.Where(x => x.cid.Equals(val)).ToList());
           
        }
        /// <summary>
        /// Case-insensitive prefix match over the fixed list: search "ja" returns Java and
        /// JavaScript; a null search throws on ToLower.
        /// </summary>
        public JsonResult AutoComplete(string search)
        {
            string[] trades = new string[]{
    "ActionScript",
    "AppleScript",
    "Asp",
    "BASIC",
    "C",
    "C++",
    "Clojure",
    "COBOL",
    "ColdFusion",
    "Erlang",
    "Fortran",
    "Groovy",
    "Haskell",
    "instinctcoder.com",
    "Java",
    "JavaScript",
    "Lisp",
    "Perl",
    "PHP",
    "Python",
    "Ruby",
    "Scala",
    "Scheme"
};
            //Searching records from list using LINQ query  
            var model = (from N in trades
                         where N.ToLower().StartsWith(search.ToLower())
                         select N).ToList();
            return Json(model, JsonRequestBehavior.AllowGet);
        }
    }    
}
