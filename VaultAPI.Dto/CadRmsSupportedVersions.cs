/*
 * Lists version strings; the constructor starts Versions empty, so readers need not null-check
 * unless it is reassigned.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Newtonsoft.Json;

namespace VaultAPI.Dto
{
    public class CadRmsSupportedVersions
    {
        public CadRmsSupportedVersions()
        {
            Versions = new Collection<string>();
        }

        public ICollection<string> Versions { get; set; }
    }
}
