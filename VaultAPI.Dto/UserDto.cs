/*
 * Full user record used by the user sync DTOs, with picture data, lock state, location and group.
 */
using Newtonsoft.Json;
using System;

namespace VaultAPI.Dto
{
	public class UserDto
	{
		public int Id { get; set; }
		public string CustomUserId { get; set; }
		public string Login { get; set; }
		public string Email { get; set; }
		public string Name { get; set; }
		/// <summary>
		/// The picture, its MIME type and its hash travel as separate strings.
		/// </summary>
		public string Picture { get; set; }
        public string PictureMimeType { get; set; }
	    public string PictureHash { get; set; }
        public bool Locked { get; set; }
		public bool? SyncedWithAD { get; set; }
		public Guid? ADUserId { get; set; }
		public LocationDto Location { get; set; }
		public UserGroupDto UserGroup { get; set; }
		public string Rank { get; set; }
		/// <summary>
		/// Ignored by Newtonsoft.Json, so it is neither written to nor read from JSON.
		/// </summary>
		[JsonIgnore]
		public bool IsNew { get; set; }
	}
}
