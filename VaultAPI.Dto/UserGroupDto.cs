/*
 * A user group's id, name and nullable SyncedWithAD flag.
 */
namespace VaultAPI.Dto
{

	public class UserGroupDto
	{
	    public int UserGroupId { get; set; }
		public string GroupName { get; set; }
		public bool? SyncedWithAD { get; set; }

		/// <summary>
		/// E.g. 'Id=2 Name=Admins SyncedWithAD=True'; a null flag prints 'null'.
		/// </summary>
		public override string ToString()
		{
			return string.Format("Id={0} Name={1} SyncedWithAD={2}", UserGroupId, GroupName, SyncedWithAD.HasValue ? SyncedWithAD.Value.ToString() : "null");
		}
	}
}
