/*
 * Row for an uploaded blob, naming its storage account and container. It has an optional case and
 * owner; both ids are nullable, so an upload may belong to neither.
 */
using System;

namespace Entities
{
	public class FileUpload
	{
		public int Id { get; set; }
		public string FileName { get; set; }
		public string BlobName { get; set; }
		public DateTime CreationDate { get; set; }
		public int StorageId { get; set; }
		public int ContainerId { get; set; }
		public int? CaseId { get; set; }
		public int? OwnerId { get; set; }
		public virtual Case Case { get; set; }
		public virtual User Owner { get; set; }
		public virtual BlobStorage Storage { get; set; }
		public virtual BlobContainer Container { get; set; }
	}
}
