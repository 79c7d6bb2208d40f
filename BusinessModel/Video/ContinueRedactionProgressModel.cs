/*
 * State returned to resume a redaction: the stored file, saved metadata and time, flags, and the
 * source and destination SAS models.
 */
using Entities;
using System;
using System.Collections.Generic;

namespace BusinessModel.Video
{
    public class ContinueRedactionProgressModel
    {
        public bool Succeded { get; set; }
        public string StorageFileName { get; set; }
        /// <summary>
        /// An opaque string with the same name as SaveRedactionProgressModel.Metadata.
        /// </summary>
        public string Metadata { get; set; }
        public DateTime? LastSaveTime { get; set; }
        public string TimeFormat { get; set; }
        public bool IsManualVideoExist { get; set; }
        public ICollection<RedactVideoFlag> Flags { get; set; }
        public RedactVideoSASModel SourceSAS { get; set; }
        public RedactVideoSASModel DestinationSAS { get; set; }
    }
}
