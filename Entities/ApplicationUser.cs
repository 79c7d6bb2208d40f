/*
 * Identity account type that links to the program's own User record. It builds a claims identity
 * for sign-in by handing itself to the user manager with the requested authentication type.
 */
using Microsoft.AspNet.Identity;
using Microsoft.AspNet.Identity.EntityFramework;
using System.Security.Claims;
using System.Threading.Tasks;

namespace Entities
{
	public class ApplicationUser : IdentityUser
	{
		public virtual User User { get; set; }

		public async Task<ClaimsIdentity> GenerateUserIdentityAsync(UserManager<ApplicationUser> manager, string authenticationType)
		{
			return await manager.CreateIdentityAsync(this, authenticationType);
		}
	}
}
