/*
 * Entity for a menu item with a nullable price and its order lines; the constructor starts
 * OrderMenus as an empty set, so it is not null on new items.
 */
namespace Coffee_Hub.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class menu
    {
        public menu()
        {
            this.OrderMenus = new HashSet<OrderMenu>();
        }
        public int Id { get; set; }
        public string name { get; set; }
        public Nullable<double> price { get; set; }
        public string details { get; set; }
        public virtual ICollection<OrderMenu> OrderMenus { get; set; }
    }
}
