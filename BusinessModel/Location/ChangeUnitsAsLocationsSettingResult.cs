/*
 * Reports whether a setting change succeeded and lists related multidocks as strings.
 */
using System.Collections.Generic;

namespace BusinessModel.Location
{
    public class ChangeUnitsAsLocationsSettingResult
    {
        public bool Success { get; set; }
        public IList<string> RelatedMultidocks { get; set; }
    }
}
