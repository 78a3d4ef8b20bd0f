using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Coffee_Hub.Models
{
    public class OrderMenuRepository : IOrderMenuRepository
    {
        private CoffeeHubEntities entity = new CoffeeHubEntities();

        public void AddOrders(string[] list)
        {
            List<order> order = entity.orders.ToList();
            int id = order.Last().Id;
            List<menu> menu = entity.menus.ToList();
            int i = 0;
            foreach (string ob in list)
            {
                if(int.Parse(ob) != 0)
                {
                    OrderMenu item = new OrderMenu();
                    item.orderId = id;
                    item.menuID = menu[i].Id;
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
