/*
 * Row naming a file category together with its integer retention period.
 */
using System.ComponentModel.DataAnnotations;

namespace Entities
{
	public class Category
	{
		[Key]
		public int		CategoryId		{ get; set; }
		public string	CategoryName	{ get; set; }
		public int		RetentionPeriod	{ get; set; }
	}
}
