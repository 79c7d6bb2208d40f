/*
 * User columns a filter can target, including combined entries such as FullNameAndCustomUserId and
 * RankNameAndAbbreviation that each name a single filter column.
 */
namespace BusinessModel.User
{
    public enum UserFilterField
    {
        FullName,
        UserId,
        LastLoginDate,
        OfficerIds,
        CustomUserId,
        CustomUserName,
        LocationId,
        LocationName,
        ActiveOnly,
        SupervisorOnly,
        CurrentUserId,
        Supervisor,
        FullNameAndCustomUserId,
        GroupId,
        RankId,
        RankNameAndAbbreviation,
    }
}
