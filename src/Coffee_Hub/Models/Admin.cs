/*
 * Plain data class for an admin, holding an integer Id and name and password strings.
 */
namespace Coffee_Hub.Models
{
    using System;
    
    public partial class Admin
    {
        public int Id { get; set; }
        public string name { get; set; }
        public string password { get; set; }
    }
}
