/*
 * Row naming a blob container and whether it may be written to.
 */
using System.ComponentModel.DataAnnotations;

namespace Entities
{
	public class BlobContainer
	{
		[Key]
		public int ContainerId { get; set; }
		public string Name { get; set; }
		public bool CanWrite { get; set; }
	}
}
