/*
 * Central database row for a stored file, carrying naming, ownership, retention, signature,
 * processing, case and unit data. Files form a tree: ParentFileId points up to a parent, and
 * ChildFiles is the reverse side. Several one-to-one rows share the file's key, such as storage,
 * converted storage, signature and clip metadata. Navigations marked JsonIgnore stay out of
 * serialized output, while the unmarked ones, such as VideoLocation, Thumbnail, StorageInfo and
 * ClipMetadata, are serialized whenever they are loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Entities
{
	public class File
	{
		/// <summary>
		/// Starts the report number, flag and tag collections empty, so items can be added to a new
		/// file before it is saved.
		/// </summary>
		public File()
		{
			ReportNumbers = new List<FileReportNumber>();
			Flags = new List<VideoFlag>();
			Tags	= new List<Tag>();
        }

		[Key]
		public int		FileId { get; set; }
		public string	FileName { get; set; }
		public string	StorageFileName { get; set; }
		public string	FileExtension { get; set; }
		public bool		IsDeleted { get; set;}
		public int		OwnerId { get; set; }
		public bool		KeepForever { get; set; }
		public DateTime? RetentionOverride { get; set; }
		public DateTime CreationDate { get; set; }
		public DateTime? DeletionDate { get; set; }
		public DateTime? RestorationDate { get; set; }
		/// <summary>
		/// The raw signature bytes are excluded from JSON, while SignatureValid is still
		/// serialized.
		/// </summary>
		[JsonIgnore]
		public byte[]	Signature { get; set; }
		public bool?	SignatureValid{ get; set; }
		[MaxLength(4000)]
		public string	Comments { get; set; }
		public TimeSpan Duration { get; set; }
		public DateTime RecordedDate { get; set; }
		public bool		LockdownVideos { get; set; }
		public int?		CaseId { get; set; }
		public string	EventNumber { get; set; }
		[JsonIgnore]
		public int?		CategoryId { get; set; }
		public string	CameraSerialNo { get; set; }
		public long?		FileSize { get; set; }
		/// <summary>
		/// Non-nullable, so every file row must reference an Image for its thumbnail.
		/// </summary>
		public int		ThumbnailId { get; set; }   // FK: Images
		public VideoProcessingStatus ProcessingStatus { get; set; }
		public int		ProcessingAttempts { get; set; }
		public int?	VideoLocationId { get; set; }
		public FileType	FileType { get; set; }
        public bool? IsClipReady { get; set; }


        public int? ParentFileId { get; set; }
        public int? UnitId { get; set; }

        // navigational properties
        public virtual VideoLocation     VideoLocation	{ get; set; }
		public virtual Image			Thumbnail		{ get; set; }
		[JsonIgnore]
		public virtual ICollection<Tag>         Tags            { get; set; }
		[JsonIgnore]
		public virtual ICollection<VideoFlag>   Flags           { get; set; }
		public virtual File             ParentFile				{ get; set; }
		[JsonIgnore]
		public virtual User             Owner					{ get; set; }
		public virtual Unit				Unit				    { get; set; }
		[JsonIgnore]
		public virtual Case             Case			        { get; set; }
		[JsonIgnore]
		public virtual Category			Category                { get; set; }
		[JsonIgnore]
        public virtual ICollection<FileReportNumber> ReportNumbers { get; set; }
		public virtual VideoSequence			VideoSequence	        { get; set; }
		[JsonIgnore]
		public virtual FileSignatureInfo		FileSignature			{ get; set; }
		public virtual FileStorageInfo			StorageInfo				{ get; set; }
		public virtual ConvertedVideoStorageInfo ConvertedStorageInfo	{ get; set; }
		[JsonIgnore]
		public virtual ICollection<SharedFileLink> SharedFileLinks	    { get; set; }
		[JsonIgnore]
		public virtual ICollection<RedactVideo>	RedactVideos            { get; set; }
        [JsonIgnore]
        public virtual ICollection<File>        ChildFiles              { get; set; }
        public virtual ClipMetadata ClipMetadata { get; set; }

		/// <summary>
		/// Computed afresh on each read from KeepForever and RetentionOverride. It is neither
		/// stored in the database nor serialized, so changing either property changes the next
		/// result.
		/// </summary>
		[JsonIgnore()]
		[NotMapped]
		public RetentionPeriod RetentionPeriod 
		{
			get { return new RetentionPeriod(KeepForever, RetentionOverride); }
		}
    }
}
