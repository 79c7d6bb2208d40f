/*
 * Role columns a filter can target: name or id.
 */
namespace BusinessModel.Role
{
    public enum RoleFilterField
    {
        Name,
        RoleId,
    }
}
