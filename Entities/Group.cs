/*
 * Named user group with an active flag and its members; GroupName is required.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Entities
{
	public class Group
	{
		[Key]
		public int GroupId { get; set; }
		[Required]
		public string GroupName { get; set; }
		public bool IsActive { get; set; }
		public virtual ICollection<User> Users { get; set; } 
	}
}
