/*
 * Shows the login form and, on post, checks the name and password against LogIns rows; on a match
 * it stores the name in session and redirects to Admin/Index.
 */
using System.Web.Mvc;
using ProjectPhase1.Models;
using System.Linq;

namespace ProjectPhase1.Controllers
{
    public class HomeController : Controller
    {
        private LogInEntities le = new LogInEntities();
        public ActionResult LogIn()
        {
            return View();
        }
        [HttpPost]
        public ActionResult LogIn(AnnLogin al)
        {
            // Both fields must match the same row, and an invalid model state skips the query
            // entirely.
            if (ModelState.IsValid && le.LogIns.Any(x => x.Name == al.name && x.Password == al.password))
            {
                Session["Name"] = al.name;
                return RedirectToAction("Index", "Admin");
            }
            ViewBag.SignInMessage = "Wrong user name or password.";
            return View();
        }
    }
}
