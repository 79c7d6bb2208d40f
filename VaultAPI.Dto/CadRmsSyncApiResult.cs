/*
 * Reports whether a sync succeeded and how many records it changed.
 */
using Newtonsoft.Json;

namespace VaultAPI.Dto
{
    public class CadRmsSyncApiResult
    {
        public bool HasSucceeded { get; set; }

        public int NoOfRecordsModified { get; set; }
    }
}
