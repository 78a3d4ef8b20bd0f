/*
 * Contract for storing one feedback entry; Ninject binds it to FeedBackRepo.
 */
using System.Web;

namespace Coffee_Hub.Models
{
    public interface IFeedBack
    {
        void Add(FeedBack ob);
    }
}
