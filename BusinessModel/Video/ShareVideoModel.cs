/*
 * Share request for one item: its id, an expiration date and a description.
 */
using System;

namespace BusinessModel.Video
{
    public class ShareVideoModel
    {
        public int Id { get; set; }
        public DateTime ExpirationDate { get; set; }
        public string Description { get; set; }
    }
}
