/*
 * Validation rules for feedback: name, email and feed are required, each with its own message, and
 * email must have address format.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace Coffee_Hub.Models
{
    public class FeedBackMetaData
    {
        [Required(ErrorMessage = "Name is Required")]
        public string name { get; set; }

        [Required(ErrorMessage = "Email is Required")]
        [DataType(DataType.EmailAddress)]
        [EmailAddress]
        public string email { get; set; }

        [Required(ErrorMessage = "FeedBack is Required")]
        public string feed { get; set; }
    }
}
