/*
 * Order storage on a context created for each repository instance; the deliver field splits orders
 * into pending (0) and delivered (1) lists.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Coffee_Hub.Models
{
    public class OrderRepository : IOrderRepository
    {
        private CoffeeHubEntities entity = new CoffeeHubEntities();

        public List<order> GetAllOrders()
        {
            return entity.orders.Where(x => x.deliver == 0).Select(x => x).ToList();
        }
        
        public void AddOrder(order bo)
        {
            entity.orders.Add(bo);
            entity.SaveChanges();
        }

        public void Deliver(int id)
        {
            order bo = entity.orders.Where(x => x.Id == id).First();
            bo.deliver = 1;
            // The whole entity is marked Modified, so SaveChanges writes every column, not just
            // deliver.
            entity.Entry(bo).State = System.Data.Entity.EntityState.Modified;
            entity.SaveChanges();
        }

        public List<order> OrdersDelivered()
        {
            return entity.orders.Where(x => x.deliver == 1).Select(x => x).ToList();
        }

        public order SearchOrder(int id)
        {
            // An unknown id makes First throw, which CheckOrder turns into -1.
            return entity.orders.Where(x => x.Id == id).First();
        }

        public int GetLastOrderId()
        {
            // Loads every order and takes the last one returned; no ordering is applied.
            return entity.orders.ToList().Last().Id;
        }
    }
}
