/*
 * Controller for the admin area: a login gate plus order and menu management. Validate checks the
 * posted credentials and, on success, stores the Admin in Session["admin"]. Every action except
 * LogOut redirects to Index while that key is null. A failed login sets the session value
 * validLogin to 0, which Index turns into Session["valid"] = 0 for one render and then resets.
 */
using Coffee_Hub.Models;
using System;
using System.Web;
using System.Web.Mvc;
using System.IO;

namespace Coffee_Hub.Controllers
{
    public class AdminController : Controller
    {
        /// <summary>
        /// Defaults to 1 when the session holds no value, so a fresh session counts as not having
        /// failed a login.
        /// </summary>
        private int valid { get { return (int)(Session["validLogin"] ?? 1); } set { Session["validLogin"] = value; } }

        private IMenuRepository menuRepo;
        private IOrderRepository orderRepo;
        private IOrderMenuRepository orderMenuRepo;


        public AdminController(IMenuRepository menuRepository,IOrderRepository orderRepository,IOrderMenuRepository orderMenuRepository)
        {
            menuRepo = menuRepository;
            orderRepo = orderRepository;
            orderMenuRepo = orderMenuRepository;
        }
        public ActionResult Index()
        {
            if(Session["admin"] == null)
            {
                // A failed attempt shows only once: Session["valid"] is 0 for this render, then
                // the flag returns to 1 so a reload shows the plain form.
                if (valid == 0)
                {
                    Session["valid"] = 0;
                    valid = 1;
                }
                else
                {
                    Session["valid"] = 1;
                }
                return View();
            }
            return RedirectToAction("Home");
        }

        public ActionResult Validate(Admin bo)
        {
            try
            {
                // ValidateAdmin returns nothing. A missing name-and-password match surfaces as an
                // exception from First, and the catch treats that as a failed login.
                menuRepo.ValidateAdmin(bo);
                Session["admin"] = bo;
                valid = 1;
            }
            catch
            {
                valid = 0;
                return RedirectToAction("Index");
            }
            return RedirectToAction("Home");
        }

        public ActionResult Home()
        {
            if (Session["admin"] == null)
            {
                return RedirectToAction("Index");
            }
            // Only orders with deliver 0 are counted; an empty list shows the NoRecord view
            // instead of the list.
            if(orderRepo.GetAllOrders().Count == 0)
            {
                return View("NoRecord");
            }
            return View(orderRepo.GetAllOrders());
        }

        public ActionResult Deliver(FormCollection form)
        {
            if (Session["admin"] == null)
            {
                return RedirectToAction("Index");
            }
            // The first form field is taken as the order id; a non-numeric value makes int.Parse
            // throw.
            orderRepo.Deliver(int.Parse(form[0]));
            return RedirectToAction("Home");
        }

        public ActionResult OrdersDelivered()
        {
            if (Session["admin"] == null)
            {
                return RedirectToAction("Index");
            }
            return View(orderRepo.OrdersDelivered());
        }

        public ActionResult Menu()
        {
            if (Session["admin"] == null)
            {
                return RedirectToAction("Index");
            }
            return View();
        }
        [HttpPost]
        public ActionResult AddMenu(menu bo)
        {
            if (Session["admin"] == null)
            {
                return RedirectToAction("Index");
            }
            // The menu row is saved before the photo. The image is named after the item name plus
            // ".jpg", and any save failure is ignored so the redirect still happens.
            menuRepo.AddMenu(bo);
            var file = Request.Files["photo"];
            try
            {
                if (file != null && file.ContentLength > 0)
                {
                    string path = Path.Combine(Server.MapPath("~/Content/Images"), Path.GetFileName(bo.name) + ".jpg");
                    file.SaveAs(path);
                }
            }
            catch 
            {
            }

            return RedirectToAction("Menu");
        }

        public ActionResult LogOut()
        {
            // Abandoning the session drops Session["admin"], so later admin actions redirect to
            // Index.
            Session.Abandon();
            return RedirectToAction("Index","Home");
        }

    }
}
