using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Dallerex.CadRmsSync.Service.Dto
{
    /// <summary>
    /// Maps category names from the CAD/RMS export to Dallerex categories.
    /// </summary>
    [DataContract]
    public class CategoryMappings
    {
        public CategoryMappings()
        {
            CadRmsToDallerexNormal = new Dictionary<string, string>();
            CadRmsToDallerex = new Dictionary<string, string>();
        }

        [DataMember]
        public IDictionary<string, string> CadRmsToDallerex { get; set; }

        /// <summary>
        /// The normalized copy is excluded from JSON, so AfterDeserialize must run after every
        /// load. WCF DataContract still sends it.
        /// </summary>
        [DataMember]
        [JsonIgnore]
        public IDictionary<string, string> CadRmsToDallerexNormal { get; set; }

        /// <summary>
        /// The key is trimmed and lower-cased, so " Theft " and "theft" both become "theft". When
        /// several keys normalize to the same value, the first one enumerated wins. A null
        /// CadRmsToDallerex throws.
        /// </summary>
        public void AfterDeserialize()
        {
            if (CadRmsToDallerexNormal == null)
            {
                CadRmsToDallerexNormal = new Dictionary<string, string>();
            }
            CadRmsToDallerexNormal.Clear();
            foreach (var pair in CadRmsToDallerex)
            {
                var normal = pair.Key.Trim().ToLowerInvariant();
                if (!CadRmsToDallerexNormal.ContainsKey(normal))
                {
                    CadRmsToDallerexNormal.Add(normal, pair.Value);
                }
            }
        }
    }
}
