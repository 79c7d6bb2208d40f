/*
 * Location id, name and nullable SyncedWithAD flag.
 */
namespace VaultAPI.Dto
{

	public class LocationDto
	{
	    public int LocationId { get; set; }
		public string OfficeLocation { get; set; }
		public bool? SyncedWithAD { get; set; }

		/// <summary>
		/// A null flag prints 'null', e.g. 'Id=3 Name=HQ SyncedWithAD=null'; a set flag prints True
		/// or False.
		/// </summary>
		public override string ToString()
		{
			return string.Format("Id={0} Name={1} SyncedWithAD={2}", LocationId, OfficeLocation, SyncedWithAD.HasValue ? SyncedWithAD.Value.ToString() : "null");
		}
	}
}
