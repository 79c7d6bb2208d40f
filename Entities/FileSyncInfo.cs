/*
 * Flat record of a file's sync state: status id, start time, message and storage location, with no
 * navigation properties.
 */
using System;

namespace Entities
{
	public class FileSyncInfo
	{
		public int FileId { get; set; }
		public string FileName { get; set; }
		public string StorageFileName { get; set; }
		public int FileSyncStatusId { get; set; }
		public DateTime? SyncStarted { get; set; }
		public string Message { get; set; }
		public int StorageLocation { get; set; }
	}
}
