/*
 * Upload target parts; only the built FileUrl is kept out of JSON, so StorageFileName is still
 * sent.
 */
using Newtonsoft.Json;
using System;

namespace BusinessModel.Storage
{
    public class UploadLinkModel
    {
        public string ContainerUri { get; set; }
        public string FileSas { get; set; }
        public string SasDuration { get; set; }
        public string StorageFileName { get; set; }

        /// <summary>
        /// FileSas is appended without any separator, and Uri.EscapeDataString throws if
        /// StorageFileName is null.
        /// </summary>
        [JsonIgnore]
        public string FileUrl => ContainerUri + "/" + Uri.EscapeDataString(StorageFileName) + FileSas;
    }
}
