/*
 * Requests a copy of the selected IntermediateFileModel files, with a purpose and a total zip
 * count.
 */
using BusinessModel.Video;
using System.Collections.Generic;

namespace BusinessModel.Files
{
	public class CopyMultipleFilesRequestModel
	{
		public string Purpose { get; set; }
		public int TotalZipCount { get; set; }
		public IList<IntermediateFileModel> SelectedFiles { get; set; }
    }
}
