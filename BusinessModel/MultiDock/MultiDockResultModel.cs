/*
 * Returns a list of MultiDockCommand values together with a LocationModel.
 */
using BusinessModel.Location;
using Entities;
using System.Collections.Generic;

namespace BusinessModel.MultiDock
{
    public class MultiDockResultModel
    {
        public List<MultiDockCommand> Commands { get; set; }
        public LocationModel Location { get; set; }
    }
}
