/*
 * Columns a user list can be sorted by.
 */
namespace BusinessModel.User
{
    public enum UserSortingField
    {
        UserName,
        CustomUserId,
        SecurityRole,
        Unit,
        Permission,
        LastLogin
    } 
}
