// Stand-in for Microsoft.AspNet.Identity.EntityFramework (not served here): only what ApplicationUser uses.
using System;

namespace Microsoft.AspNet.Identity.EntityFramework
{
    public class IdentityUser : IUser
    {
        public IdentityUser()
        {
            Id = Guid.NewGuid().ToString();
        }

        public virtual string Id { get; set; }

        public virtual string UserName { get; set; }
    }
}
