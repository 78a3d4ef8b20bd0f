/*
 * Holds an order's customer name, email and address, an optional deliver value, and its OrderMenu
 * entries.
 */
namespace Coffee_Hub.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class order
    {
        public order()
        {
            // Starts with an empty set, so a new order can take OrderMenu entries without a null
            // check.
            this.OrderMenus = new HashSet<OrderMenu>();
        }
        public int Id { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        public string address { get; set; }
        /// <summary>
        /// Nullable: an order can be stored with no deliver value.
        /// </summary>
        public Nullable<int> deliver { get; set; }
        public virtual ICollection<OrderMenu> OrderMenus { get; set; }
    }
}
