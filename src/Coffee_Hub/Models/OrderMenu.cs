/*
 * Entity for one order line, linking an order and a menu item with a quantity; all three keys are
 * nullable.
 */
namespace Coffee_Hub.Models
{
    using System;
    
    public partial class OrderMenu
    {
        public int Id { get; set; }
        public Nullable<int> menuID { get; set; }
        public Nullable<int> orderId { get; set; }
        public Nullable<int> quantity { get; set; }
    
        public virtual menu menu { get; set; }
        public virtual order order { get; set; }
    }
}
