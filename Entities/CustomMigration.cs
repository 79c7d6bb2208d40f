/*
 * Row recording a named custom migration with its date and description.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Entities
{
	public class CustomMigration
	{
		[Key]
		public int CustomMigrationId { get; set; }
		public string Name { get; set; }
		public DateTime Date { get; set; }
		public string Description { get; set; }
	}
}
