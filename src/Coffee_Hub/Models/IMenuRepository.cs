/*
 * Contract for menu queries and the admin credential check; the implementation signals a failed
 * check by throwing.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace Coffee_Hub.Models
{
   public interface IMenuRepository
    {
        void ValidateAdmin(Admin bo);
        void AddMenu(menu bo);
        List<menu> GetAllMenu();
        menu GetMenu(int id);
        List<menu> SearchMenuByName(String name);
        List<menu> SearchMenuByPrice(int low, int high);
    }
}
