/*
 * Saves each feedback entry immediately through its own CoffeeHubEntities context.
 */
using System.Web;

namespace Coffee_Hub.Models
{
    public class FeedBackRepo : IFeedBack
    {
        private CoffeeHubEntities entity = new CoffeeHubEntities();

        public void Add(FeedBack ob)
        {
            entity.FeedBacks.Add(ob);
            entity.SaveChanges();
        }
    }
}
