/*
 * Stored image bytes together with their MIME type.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Entities
{
	public class Image
	{
		[Key]
		public int		ImageId		{ get; set; }
		public byte[]   Picture		{ get; set; }
		public string	MimeType	{ get; set; }
		/// <summary>
		/// Builds a data URI, for example data:image/png;base64,... when MimeType is image/png. A
		/// null Picture makes the base64 conversion throw.
		/// </summary>
		public string GetImageUrl()
		{
			return String.Format("data:{0};base64,{1}", MimeType, Convert.ToBase64String(Picture));
		}
	}
}
