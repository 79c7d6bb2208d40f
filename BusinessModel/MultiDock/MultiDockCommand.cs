/*
 * Holds a command Id and derives its Name from Id's string form.
 */
using Newtonsoft.Json;
using Entities;

namespace BusinessModel.MultiDock
{
    public class MultiDockCommand
    {
        public MultiDockCommandType Id { get; set; }
        /// <summary>
        /// Name has no setter and is recomputed on every read, so it always follows Id.
        /// </summary>
        public string Name
        {
            get
            {
                return this.Id.ToString();
            }
        }
    }
}
