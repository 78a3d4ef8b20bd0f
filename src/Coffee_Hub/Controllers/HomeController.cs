/*
 * Controller for the public site: browsing the menu, placing orders, sending feedback and
 * searching. Post actions set a session flag (success or feedSuccess) and redirect. The next GET
 * of Order or FeedBack copies that flag into a view key ("orderSuccessfull" or "feedSuccessfull")
 * and clears it, so a confirmation appears only once. CheckOrder answers with JSON 1, 0 or -1 for
 * delivered, pending or unknown.
 */
using Coffee_Hub.Models;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace Coffee_Hub.Controllers
{
    public class HomeController : Controller
    {
        private IMenuRepository MenuRepo;
        private IOrderRepository OrderRepo;
        private IOrderMenuRepository OrderMenuRepo;
        private IFeedBack FeedBackRepo;
        /// <summary>
        /// Both flags read as 0 when the session has no value, meaning no confirmation is pending.
        /// </summary>
        private int success { get { return (int)(Session["success"] ?? 0); } set { Session["success"] = value; } }
        private int feedSuccess { get { return (int)(Session["feedSuccess"] ?? 0); } set { Session["feedSuccess"] = value; } }

        public HomeController(IMenuRepository menuRepository,IOrderRepository orderRepository,IOrderMenuRepository orderMenuRepository,IFeedBack feedBackRepository)
        {
            MenuRepo = menuRepository;
            OrderRepo = orderRepository;
            OrderMenuRepo = orderMenuRepository;
            FeedBackRepo = feedBackRepository;
        }

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Menu()
        {
            return View(MenuRepo.GetAllMenu());
        }
        public ActionResult Details()
        {
            // Request["detail"] must hold a numeric menu id; an unknown id makes GetMenu throw
            // from First.
            return View(MenuRepo.GetMenu(int.Parse(Request["detail"])));
        }

        public ActionResult Locations()
        {
            return View();
        }

        public ActionResult AboutUs()
        {
            return View();
        }

        public ActionResult Login()
        {
            return View();
        }
        public ActionResult SignUp()
        {
            return View();
        }

        public ActionResult Order()
        {
            if (success != 0)
            {
                Session["orderSuccessfull"] = 1;
                // Takes the Id of the last order the repository returns, read right after AddOrder
                // saved one.
                Session["OrderId"] = OrderRepo.GetLastOrderId();
                success = 0;
            }
            else
            {
                Session["orderSuccessfull"] = 0;
            }
            return View(MenuRepo.GetAllMenu());
        }

        public ActionResult AddOrder(FormCollection form)
        {
            order ob = new order();
            // Fields are read by position: name, email, address, then quantities, so the form
            // inputs must come in that order.
            ob.name = form[0];
            ob.email = form[1];
            ob.address = form[2];
            ob.deliver = 0;
            // Quantities arrive as one comma-separated string, one entry per menu item in list
            // order. For example, "2,0,1" means two of the first item and one of the third.
            String[] quantities = form[3].Split(',');
            OrderRepo.AddOrder(ob);
            // Must run after AddOrder, because AddOrders attaches its lines to the last order in
            // the table.
            OrderMenuRepo.AddOrders(quantities);
            success = 1;
            return RedirectToAction("Order");
        }

        public ActionResult OrderOne()
        {
            if (success != 0)
            {
                Session["orderSuccessfull"] = 1;
                success = 0;
            }
            else
            {
                Session["orderSuccessfull"] = 0;
            }
            List<menu> list = new List<menu>();
            list.Add(MenuRepo.GetMenu(int.Parse(Request["id"])));
            // Gives this item's position in the full menu list, for example 2 when it is the third
            // item, and passes it to the view as "Before".
            ViewData["Before"] = MenuRepo.GetAllMenu().FindIndex(x => x.Id == list[0].Id);
            return View("Order",list);
        }

        public ActionResult FeedBack()
        {
            if (feedSuccess != 0)
            {
                Session["feedSuccessfull"] = 1;
                feedSuccess = 0;
            }
            else
            {
                Session["feedSuccessfull"] = 0;
            }
            return View();
        }

        public ActionResult AddFeedBack(FeedBack ob)
        {
            // When validation fails, the Feedback view is rendered directly instead of
            // redirecting, so the ModelState errors reach it.
            if(ModelState.IsValid)
            {
                FeedBackRepo.Add(ob);
                feedSuccess = 1;
                return RedirectToAction("Feedback");
            }
            return View("Feedback");
        }

        public ActionResult Search()
        {
            try
            {
                // An exact name match is tried first. An empty result is thrown on purpose so
                // control falls into the price-range search.
                List<menu> list = MenuRepo.SearchMenuByName(Request["search"]);
                if (list.Count != 0)
                {
                    return View(list);
                }
                else
                {
                    throw new Exception();
                }
            }
            catch
            {
                try
                {
                    int low , high;
                    low = high = 0; 
                    // For example, "5-2" splits into ["5","2"], and the bounds are swapped so low
                    // is 2 and high is 5. Input without "-", a non-number or a missing search
                    // value throws into the inner catch, which shows NoRecord.
                    String[] range = Request["search"].Split('-');
                    if (int.Parse(range[0]) < int.Parse(range[1]))
                    {
                        low = int.Parse(range[0]);
                        high = int.Parse(range[1]);
                    }
                    else
                    {
                        low = int.Parse(range[1]);
                        high = int.Parse(range[0]);
                    }
                    List<menu> list = MenuRepo.SearchMenuByPrice(low, high);
                    if (list.Count == 0)
                    {
                        return View("NoRecord");
                    }
                    return View(list);
                }
                catch
                {
                    return View("NoRecord");
                }
            }
        }

        public JsonResult CheckOrder()
        {
            try
            {
                int orderId = int.Parse(Request["orderId"]);
                order order = OrderRepo.SearchOrder(orderId);
                // A non-numeric id, or an id with no order, throws and yields -1; any deliver
                // value other than 0 or 1 also ends at -1.
                if(order.deliver == 1)
                {
                    return Json(1,JsonRequestBehavior.AllowGet);
                }
                else if(order.deliver == 0)
                {
                    return Json(0, JsonRequestBehavior.AllowGet);
                }
            }
            catch
            {
                return Json(-1, JsonRequestBehavior.AllowGet);
            }
            return Json(-1, JsonRequestBehavior.AllowGet);
        }
        
    }
}
