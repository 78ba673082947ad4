/*
 * Admin pages for listing, adding, updating and deleting cars through an injected
 * Istoreforcarrelated. Adminside and the actions that change data first require Session["n"],
 * which the admin login in AccountController sets. Without it they redirect to the admin login.
 */
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ralriTor.Models;

namespace ralriTor.Controllers
{
    /// <summary>
    /// Marks session state as required, with read and write access, for every action in this
    /// controller.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.Required)]
    public class AdminController : Controller
    {
        Istoreforcarrelated obj;

        public AdminController(Istoreforcarrelated store)
        {
            obj = store;
        }

        // GET: Admin
        public ActionResult Adminside()
        {
            if (Session["n"] !=null)
            {
                return View();
            }
                return RedirectToAction("Adminlogin","Account");
           
        }
        public ViewResult showcarsupdate()
        {
            return View(obj.Showcars());
        }

        public ViewResult showcars()
        {
            return View(obj.Showcars());
        }

        public ViewResult Addcar()
        {
            return View();
        }

        public ViewResult Deletecar()
        {
            return View(obj.Showcars());
        }

        public ActionResult requestdelete(string id)
        {
            if (Session["n"] == null) return RedirectToAction("Adminlogin", "Account");
            obj.deletecar(id);
            return RedirectToAction("Adminside");
        }
        public ActionResult doupdate()
        {
            if (Session["n"] == null) return RedirectToAction("Adminlogin", "Account");
            Car  c=new Car();
            c.cid = Request["cid"];
            c.model = Request["model"];
            c.company = Request["name"];
            // int.Parse throws if the "p" field is missing or not a whole number, so no update
            // reaches the store.
            c.price = int.Parse(Request["p"]);
            c.addingdate = Request["date"];
            obj.updatecar(c);
            return RedirectToAction("Adminside");
        }

        [HttpPost]
        public ActionResult saveimage(HttpPostedFileBase file)
        {
            if (Session["n"] == null) return RedirectToAction("Adminlogin", "Account");
            // The upload is taken from the first posted file in Request.Files.
            var f = Request.Files[0];
            //code for saving image to folder
            string name = System.IO.Path.GetFileName(f.FileName);
            // Case-insensitive extension allow-list: a name such as photo.PNG passes, while one
            // with another extension or none goes back to the Addcar page before anything is
            // saved.
            if (!new[] { ".jpg", ".jpeg", ".png", ".gif" }.Contains(System.IO.Path.GetExtension(name).ToLowerInvariant())) return RedirectToAction("Addcar");
            string path = Server.MapPath("~/image/" + name);
           f.SaveAs(path);

            //saving data to database
            Car a=new Car();
            a.cid=Request["cid"];
            a.model = Request["model"];
            // Only the bare file name is stored in the car record; the file itself lives under
            // ~/image/.
            a.image = name;
            a.company = Request["name"];
            a.price = int.Parse(Request["price"]);
            a.addingdate = Request["adding"];

            obj.addcar(a);
            return RedirectToAction("Adminside");
        }

        public ViewResult update(string id)
        {
           return View(  obj.searchforupdate(id));

        }
    }
}
