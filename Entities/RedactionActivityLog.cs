/*
 * Flat log row for one redaction action: when it happened and which user did it, on which
 * redaction and parent file names, with its type and text plus saved and autosaved metadata
 * strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Entities
{
	public class RedactionActivityLog
	{
		[Key]
		public int RedactionActivityLogId { get; set; }
		public DateTime Timestamp { get; set; }
		public string UserName { get; set; }
		public int UserId { get; set; }
		public string RedactionFileName { get; set; }
		public string ParentFileName { get; set; }
		public int? RedactVideoId { get; set; }

		public string SaveMetadata { get; set; }
		public string AutosaveMetadata { get; set; }

		public RedactionActivityType RedactionActivityType { get; set; }
		public string RedactionActivity { get; set; }
	}
}
