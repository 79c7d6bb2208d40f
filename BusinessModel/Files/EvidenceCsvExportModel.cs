/*
 * Holds one evidence row for a CSV export as flat values: most fields are text, FileId included,
 * Lockdown is a bool, and the record and upload dates stay nullable DateTime.
 */
using System;

namespace BusinessModel.Files
{
	public class EvidenceCsvExportModel
	{
		public string CameraFileName { get; set; }
		public string CameraSerialNumber { get; set; }
		public string CaseName { get; set; }
		public string CategoryName { get; set; }
		public string Comment { get; set; }
		public string Duration { get; set; }
		public string EventNumber { get; set; }
        public string EvidenceUnitName { get;set; }
        /// <summary>
        /// Expiry and signature validity are held as text here, unlike the typed ExpireDate and
        /// SignatureValid on VideoModel.
        /// </summary>
        public string ExpireDateStr { get; set; }
		public string FileId { get; set; }
		public bool Lockdown { get; set; }
		public DateTime? RecordDate { get; set; }
		public string ReportNumber { get; set; }
		public string SignatureValidStr { get; set; }
		public string StorageFileName { get; set; }
		public string Tags { get; set; }
		public DateTime? UploadDate { get; set; }
		public string UserCustomId { get; set; }
		public string Rank { get; set; }
		public string UserName { get; set; }
		public string UserUnit { get; set; }
		public string VideoFlags { get; set; }
		public string VideoLocation { get; set; }
	}
}
