/*
 * Plain data class for a feedback entry. MetadataType makes annotations on FeedBackMetaData's
 * matching properties apply to this class.
 */
namespace Coffee_Hub.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    [MetadataType(typeof(FeedBackMetaData))]
    public partial class FeedBack
    {
        public int Id { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        public string feed { get; set; }
    }
}
