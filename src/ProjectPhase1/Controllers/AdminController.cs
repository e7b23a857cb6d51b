/*
 * Handles the administrator pages: signing out, adding, listing, editing and deleting user
 * accounts, and adding, searching, listing, updating and deleting items. All actions share one
 * LogInEntities context and call SaveChanges after each change. Before any action runs,
 * OnActionExecuting redirects to Home/LogIn unless a session name is set or the account table is
 * empty. Several actions rely on the exception First throws when nothing matches, so their catch
 * block is the path that inserts new records.
 */
using System.Web.Mvc;
using ProjectPhase1.Models;
using System.Linq;
using System;
using System.Collections.Generic;
using System.IO;


namespace ProjectPhase1.Controllers
{
    public class AdminController : Controller
    {
        private LogInEntities le = new LogInEntities();
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // With no rows in LogIns the check passes for every visitor, so all actions, including
            // AddUser2, are reachable; once one account exists, a session name is required.
            if (Session["Name"] == null && le.LogIns.Any())
            {
                filterContext.Result = RedirectToAction("LogIn", "Home");
            }
        }
        public  ActionResult Index()
        {
            return View();
        }

        public ActionResult Search()
        {

            return View();

        }

        public ActionResult Search2(string Id)
        {
            // A non-numeric or missing Id throws here, before the try block.
            int id = int.Parse(Id);
            
            Item item = null;

            try
            {
              // First throws when no item has this id; the catch logs it and leaves item null, so
              // the Search view is shown again.
              item  = le.Items.First(a => a.ItemId == id);

            }
            catch (Exception er) { Console.WriteLine(er); }

            // Passing the item as route values puts its properties in the redirect URL, and
            // ViewItem rebuilds an Item from them by model binding.
            if (item != null)
            { return RedirectToAction("ViewItem", item); }
            return View("Search");
        }
        public ActionResult LogOut()
        {
            Session.Remove("Name");
            Session["Name"] = null;
            ViewBag.SignInMessage = "You are loged out.";
            return RedirectToAction("LogIn", "Home");
        }
        public ActionResult AddUser()
        {

            return View();
        }
        public ActionResult AddUser2(LogIn lg)
        {
            try
            {
                // A match on either email or name counts as a duplicate; when nothing matches,
                // First throws and the catch inserts the new account.
                LogIn ln = le.LogIns.First(x => x.Email.Equals(lg.Email) || x.Name.Equals(lg.Name));
                ViewBag.Message = "User already Exists. Select a unique user name and email id.";
                return View("AddUser");
                
            }
            catch (Exception e)
            {
                le.LogIns.Add(lg);
                le.SaveChanges();
                ViewBag.Message = "A new User has been Successfully Added.";
                return View("AddUser");

            }
        }

        public ActionResult ViewAllUsers()
        {
            List<LogIn> users = le.LogIns.ToList();
            return View(users);

        }

        public ActionResult View1()
        { 
            return View();
        }
        
        
        public ActionResult DeleteUser()
        {
            List<LogIn> users = le.LogIns.ToList();
            return View(users);

        }


        public ActionResult Delete2(int Id)
        {
            LogIn log = le.LogIns.First(a => a.Id == Id);
            if (log != null)
            {
                le.LogIns.Remove(log);
                le.SaveChanges();
            }
            return RedirectToAction("DeleteUser");
        }
        public ActionResult FileManage()
        {

            return View();
        }

        public ActionResult EditUser()
        {

            ViewBag.Title = "Edit User";
            return View(le.LogIns.ToList());


        }
        public ActionResult Edit(int Id)
        {
            ViewBag.Title = "Edit User";
            LogIn logIn = le.LogIns.First(x => x.Id == Id);
            return View(logIn);

        }
        [HttpPost]
        public ActionResult SaveEdit(LogIn log)
        {
            // Only Name, Password and PhoneNo are copied; Email and any other columns keep their
            // stored values.
            LogIn editRecord = le.LogIns.First(x => x.Id == log.Id);
            editRecord.Name = log.Name;
            editRecord.Password = log.Password;
            editRecord.PhoneNo = log.PhoneNo;
            le.SaveChanges();
            return RedirectToAction("EditUser");

        }




        public ActionResult AddNewItem()
        {
            return View();

        }
        [HttpPost]
        public ActionResult AddNew2(Item it)
        {
            
            string fileName = "";
            try
            {
                // Each posted file is checked and saved under Content/images/store in turn; with
                // no files the loop is skipped and fileName stays empty.
                for (int j = 0; j < Request.Files.Count; j++)
                {

                    var file = Request.Files[j];
                    fileName = Path.GetFileName(file.FileName);
                    // The empty string in the list lets names without an extension through;
                    // photo.PNG passes as .png after ToLower, while doc.pdf returns the form with
                    // an error.
                    if (!new[] { "", ".jpg", ".jpeg", ".png", ".gif" }.Contains(Path.GetExtension(fileName).ToLower()))
                    {
                        ViewBag.Message = "Only image files can be added.";
                        return View("AddNewItem");
                    }

                    // Files are written before the duplicate-name check below, so they are saved
                    // even when the item already exists.
                    file.SaveAs(Server.MapPath("~/Content/images/store/" + fileName));
                }

                  // With several files ImgFile keeps only the last name, e.g. a.png then b.jpg
                  // gives b.jpg.
                  it.ImgFile = fileName;
                // An item with the same name shows the duplicate message; when none exists, First
                // throws and the catch adds the item.
                Item i = le.Items.First(x => x.Name.Equals(it.Name));
                ViewBag.Message = "Item already Exists..";
                return View("AddNewItem");


            }
            catch (Exception e)
            {
                le.Items.Add(it);
                le.SaveChanges();
                ViewBag.Message = "A new Item has been Successfully Added.";
                return View("AddNewItem");
            }
        }
        public ActionResult DeleteItem()
        {
            List<Item> items = le.Items.ToList();
            return View(items);
        }


        [HttpGet]
        public ActionResult DeleteItem2(int id)
        {
            // Any failure, including no item with this id, renders the DeleteItem view without a
            // model instead of redirecting.
            try
            {
                Item item = le.Items.First(a => a.ItemId == id);
                if (item != null)
                {
                    le.Items.Remove(item);
                    le.SaveChanges();
                }
                return RedirectToAction("DeleteItem");
            }
            catch (Exception e) { return View("DeleteItem"); }
        }
        public ActionResult ViewAllItems()
        {
            List<Item> items = le.Items.ToList();
            return View(items);
        }
        public ActionResult ViewItem(Item item)
        {

            return View(item);
        }


        public ActionResult UpdateItem()
        {

            ViewBag.Title = "Update Item";
            return View(le.Items.ToList());


        }
        [HttpGet]
        public ActionResult UpdateItem2(int id)
        {
            ViewBag.Title = "Update Item";
            Item item = le.Items.First(x => x.ItemId == id);
            return View(item);

        }
        [HttpPost]
        public ActionResult SaveEdit2(Item it)
        {
            try
            {
                // Name, Quantity, Price and Category are copied, while ImgFile and other columns
                // keep their stored values; on an exception nothing is saved and the same redirect
                // is returned.
                Item editRecord = le.Items.First(x => x.ItemId == it.ItemId);
                editRecord.Name = it.Name;
                editRecord.Quantity = it.Quantity;
                editRecord.Price = it.Price;
                editRecord.Category = it.Category;

                le.SaveChanges();

                return RedirectToAction("UpdateItem", le.Items.ToList());
            }
            catch (Exception e) { return RedirectToAction("UpdateItem", le.Items.ToList()); }
        }
    }
}
