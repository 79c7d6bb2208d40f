/*
 * Download link parts, in which FileName and the built FileUrl stay out of JSON.
 */
using Newtonsoft.Json;
using System;

namespace BusinessModel.Storage
{
    public class DownloadLinkModel
    {
        public string FileSas { get; set; }
        public string ContainerUri { get; set; }
        public string SasDuration { get; set; }

        [JsonIgnore]
        public string FileName { get; set; }
        /// <summary>
        /// ContainerUri "C", FileName "a b.mp4" and FileSas "?s" give "C/a%20b.mp4?s"; a null
        /// FileName makes EscapeDataString throw.
        /// </summary>
        [JsonIgnore]
        public string FileUrl => ContainerUri + "/" + Uri.EscapeDataString(FileName) + FileSas;
    }
}
