/*
 * Columns a role list can be sorted by; only Role.
 */
namespace BusinessModel.Role
{
    public enum RoleSortingField
    {
        Role,
    }
}
