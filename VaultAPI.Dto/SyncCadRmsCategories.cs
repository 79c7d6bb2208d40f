/*
 * List of category names, started empty in the constructor so it is not initially null.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace VaultAPI.Dto
{
    public class SyncCadRmsCategories
    {
        public SyncCadRmsCategories()
        {
            Categories = new Collection<string>();
        }

        public ICollection<string> Categories { get; set; }
    }
}
