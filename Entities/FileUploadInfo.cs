/*
 * Upload record keyed by a string id of at most 128 characters, holding the block count, file
 * names, file type and start time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities
{
	public class FileUploadInfo
	{
		[Key]
		[MaxLength(128)]
		public string FileId { get; set; }

		public long BlockCount { get; set; }

		public string FileName { get; set; }

		public string FileType { get; set; }

		public string StorageFileName { get; set; }

		public DateTime StartTime { get; set; }
	}
}
