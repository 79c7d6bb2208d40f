/*
 * Named cache row holding an optional string value and an optional last update time.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Entities
{
	public class DataCacheEntry
	{
		[Key]
		public int		 EntryId		{ get; set; }
		public string	 EntryName		{ get; set; }
		public string	 EntryValue		{ get; set; }	//  optional
		public DateTime? LastUpdateDate	{ get; set; }	//  optional
	}
}
