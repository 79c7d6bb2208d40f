/*
 * Row describing one blob storage account: its location kind, account name, connection string,
 * write permission, description and whether it is predefined.
 */
using System.ComponentModel.DataAnnotations;

namespace Entities
{
	public class BlobStorage
	{
		[Key]
		public int StorageId { get; set; }
		public bool Predefined { get; set; }
		public FileStorageLocation Location { get; set; }
		public string Account { get; set; }
		public string ConnectionString { get; set; }
		public bool CanWrite { get; set; }
		public string Description { get; set; }
	}
}
