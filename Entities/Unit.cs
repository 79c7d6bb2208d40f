/*
 * Organizational unit row with a required default Category, an optional supervising User, and a
 * parent link that forms a tree of units.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;


namespace Entities
{
	public class Unit
	{
		[Key]
		public int			UnitId				{ get; set; }
		public string		OfficeLocation		{ get; set; }
        [JsonIgnore()]
		public virtual Category DefaultCategory			{ get; set; }
		public int			DefaultCategoryId	{ get; set; }
		public bool			SyncedWithAd		{ get; set; }
		
		[JsonIgnore()]
		[ForeignKey("SupervisorId")]
		public virtual User	Supervisor			{ get; set; }
		public int?			SupervisorId		{ get; set; }
		/// <summary>
		/// A null ParentId marks a top-level unit; ChildrenUnits is the reverse side of Parent.
		/// </summary>
		public int?			ParentId			{ get; set; }
		public virtual Unit Parent				{ get; set; }
		[JsonIgnore()]
		public virtual ICollection<Unit> ChildrenUnits		{ get; set; }
	}
}
