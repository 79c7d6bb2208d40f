/*
 * A storage URL with a string-to-string map of query information.
 */
using System.Collections.Generic;

namespace VaultAPI.Dto.SystemStorage
{
    public class SystemStorageDto
    {
        public string StorageUrl { get; set; }

        public Dictionary<string, string> QueryInfo { get; set; }
    }
}
