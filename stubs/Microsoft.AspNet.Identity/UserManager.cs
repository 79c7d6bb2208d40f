// Stand-in for Microsoft.AspNet.Identity (not served here): only what ApplicationUser uses.
using System.Security.Claims;
using System.Threading.Tasks;

namespace Microsoft.AspNet.Identity
{
    public class UserManager<TUser> where TUser : class, IUser
    {
        public virtual Task<ClaimsIdentity> CreateIdentityAsync(TUser user, string authenticationType)
        {
            // Only the id and name claims are added here, while the library's identity factory can
            // also add provider, role and stored user claims.
            var identity = new ClaimsIdentity(authenticationType, ClaimTypes.Name, ClaimTypes.Role);
            identity.AddClaim(new Claim(ClaimTypes.NameIdentifier, user.Id));
            identity.AddClaim(new Claim(ClaimTypes.Name, user.UserName ?? string.Empty));
            return Task.FromResult(identity);
        }
    }
}
