/*
 * Contract for storing per-item quantities of the latest order and listing all order lines.
 */
using System.Collections.Generic;
using System.Web;

namespace Coffee_Hub.Models
{
    public interface IOrderMenuRepository
    {
        void AddOrders(string[] quantities);
        List<OrderMenu> GetAllOrders();
    }
}
