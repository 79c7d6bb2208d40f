/*
 * Queue message for a multi-file copy: the items to copy as type and id pairs, the requesting
 * user, and CurrentZipNumber out of TotalZipCount.
 */
using BusinessModel.Video;
using Entities;
using System.Collections.Generic;

namespace BusinessModel.Queue
{
    public class CopyMultipleFilesItem
    {
        public FileType FileType { get; set; }
        public int Id { get; set; }
    }

    public class CopyMultipleFilesQueueMessage : WebJobQueueMessage
    {
        public CopyMultipleFilesQueueMessage()
        {
            // Starting with an empty list lets callers add items without a null check.
            Items = new List<CopyMultipleFilesItem>();
        }
        public IList<CopyMultipleFilesItem> Items { get; set; }

        public int UserId { get; set; }
        public string UserEmail { get; set; }

        public int CurrentZipNumber { get; set; }
        public int TotalZipCount { get; set; }
    }
}
