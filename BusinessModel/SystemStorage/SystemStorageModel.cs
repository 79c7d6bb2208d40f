/*
 * A storage URL with its query values as a string-to-string dictionary.
 */
using System.Collections.Generic;

namespace BusinessModel.SystemStorage
{
    public class SystemStorageModel
    {
        public string StorageUrl { get; set; }
        public Dictionary<string, string> QueryInfo { get; set; }
    }
}
