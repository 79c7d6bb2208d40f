/*
 * One-to-one extension of a File whose key is the file's own id, recording the clip's start time
 * and duration.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities
{
	public class ClipMetadata
	{
		[Key, ForeignKey(nameof(File))]
		public int FileId { get; set; } // FK-PK
		public float StartTime { get; set; }
		public float Duration { get; set; }
		public virtual File File { get; set; }
	}
}
