/*
 * One-to-one row keyed by a File's id that stores a camera public key for that file.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Entities
{
	public class FileSignatureInfo
	{
		[Key, ForeignKey("File")]
		public int FileId { get; set; }
		public string CameraPublicKey { get; set; }
		public virtual File File { get; set; }
	}
}
