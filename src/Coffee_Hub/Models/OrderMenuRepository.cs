/*
 * Turns the posted quantity list into OrderMenu rows for the last order and returns all stored
 * lines.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Coffee_Hub.Models
{
    public class OrderMenuRepository : IOrderMenuRepository
    {
        private CoffeeHubEntities entity = new CoffeeHubEntities();

        public void AddOrders(string[] quantities)
        {
            List<order> orders = entity.orders.ToList();
            // The last order in the list is taken as the one just added. An empty orders table
            // makes Last throw.
            int id = orders.Last().Id;
            List<menu> menus = entity.menus.ToList();
            int i = 0;
            // Quantities pair with menu items by position, so "0,3" adds three of the second item.
            // Zeros add nothing, and a non-number throws before anything is saved.
            foreach (string ob in quantities)
            {
                if(int.Parse(ob) != 0)
                {
                    OrderMenu item = new OrderMenu();
                    item.orderId = id;
                    item.menuID = menus[i].Id;
                    item.quantity = int.Parse(ob);
                    entity.OrderMenus.Add(item);
                }
                i++;
            }
            
            entity.SaveChanges();
        }

        public List<OrderMenu> GetAllOrders()
        {
            return entity.OrderMenus.ToList();
        }
    }
}
