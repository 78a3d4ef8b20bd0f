/*
 * Contract for storing and looking up orders, where deliver 0 means pending and 1 means delivered.
 */
using System.Collections.Generic;
using System.Web;

namespace Coffee_Hub.Models
{
    public interface IOrderRepository
    {
        List<order> GetAllOrders();
        void AddOrder(order bo);
        void Deliver(int id);
        List<order> OrdersDelivered();
        order SearchOrder(int id);
        int GetLastOrderId();
    }
}
