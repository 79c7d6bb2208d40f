/*
 * Database row for one camera, tied by OwnerId to its owning User and by CameraStatusId to a
 * MetadataCameraStatus lookup row. It also holds recording settings such as resolution and mute,
 * plus key material.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Entities
{
	public class Camera
	{
        [Key]
        public int         CameraId         { get; set; }
		public string      SerialNo         { get; set; }
		public int         OwnerId          { get; set; } // FK: Users
		[JsonIgnore]
		public virtual     User Owner       { get; set; }
		public string      PublicKey        { get; set; }
		public string      Password         { get; set; }
		/// <summary>
		/// Indexed for lookups by last-download time; it is nullable, so a camera can have no
		/// value.
		/// </summary>
		[Index("IX_Cameras_LastDownload")]
		public DateTime?    LastDownload    { get; set; }
		[Required]
		public VideoResolution VideoResolution { get; set; }
		[Required]
		public Boolean     Mute             { get; set; }
		public int         CameraStatusId   { get; set; } // FK: MetadataCameraStatus
		[JsonIgnore]
		public virtual	   MetadataCameraStatus CameraStatus  { get; set; }
        public bool        IsDeleted { get; set; }
    }
}
