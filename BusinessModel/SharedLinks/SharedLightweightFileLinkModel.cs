/*
 * Shared link to a LightweightFile that can list the ids of the users it reaches.
 */
using BusinessModel.Files;
using System.Collections.Generic;
using System.Linq;

namespace BusinessModel.SharedLinks
{
    public class SharedLightweightFileLinkModel : SharedLinkModel
    {
        public LightweightFile File { get; set; }

        /// <summary>
        /// Rebuilt on each read: a set User wins and yields one id; otherwise it yields every
        /// member of Group, which needs non-null Users; with neither set, the list is empty.
        /// </summary>
        public List<int> UserIdsFileSharedWith
        {
            get
            {
                var res = new List<int>();
                if (this.User != null)
                {
                    res.Add(this.User.UserId);
                }
                else if (this.Group != null)
                {
                    res = this.Group.Users.Select(u => u.UserId).ToList();
                }
                return res;
            }
        }
    }
}
