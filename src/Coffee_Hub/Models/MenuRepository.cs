/*
 * Entity Framework queries over the menus and Admins sets, run on a context created for each
 * repository instance. Lookups that use First throw when nothing matches, and callers rely on
 * that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Coffee_Hub.Models
{
    public class MenuRepository : IMenuRepository
    {
        private CoffeeHubEntities entity = new CoffeeHubEntities();
  
        public void ValidateAdmin(Admin bo)
        {
            // The query runs only for its side effect: First throws when no admin has both this
            // name and this password.
            entity.Admins.Where(x => x.name == bo.name && x.password == bo.password).First();
        }
        public void AddMenu(menu bo)
        {
            entity.menus.Add(bo);
            entity.SaveChanges();
        }
        public List<menu> GetAllMenu()
        {
            return entity.menus.ToList();
        }
        public menu GetMenu(int id)
        {
            return entity.menus.Where(x => x.Id == id).First();
        }
        public List<menu> SearchMenuByName(String name)
        {
            return entity.menus.Where(x => x.name.Equals(name)).Select(x => x).ToList();
        }
        public List<menu> SearchMenuByPrice(int low,int high)
        {
                // Both bounds are inclusive, so items with a null price never match.
                return entity.menus.Where(x => x.price >= low && x.price <= high).Select(x => x).ToList();
        }
    }
}
