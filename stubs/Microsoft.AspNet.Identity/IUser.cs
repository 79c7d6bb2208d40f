// Stand-in for Microsoft.AspNet.Identity (not served here): only what ApplicationUser uses.
namespace Microsoft.AspNet.Identity
{
    public interface IUser
    {
        string Id { get; }

        string UserName { get; set; }
    }
}
