using System;
using System.Web;
using System.Web.Mvc;
namespace ralriTor.Controllers
{
    /// <summary>
    /// Static pages only. Each action renders the view of the same name and reads no data or
    /// session.
    /// </summary>
    public class CompanyinfoController : Controller
    {
       

        // Action for info page
        public ViewResult info()
        {
            return View();
        }

        //Actoion for About page

        public ViewResult about()
        {
            return View();
        }

        //Action for Contact page

        public ViewResult contact()
        {
            return View();
        }

        //Action forServoce

        public ViewResult service()
        {
            return View();
        }
    }
}
