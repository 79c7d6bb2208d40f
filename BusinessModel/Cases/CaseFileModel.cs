/*
 * File attached to a case with its display and storage names, owning user, type, never-delete and
 * lockdown flags, optional owner role and unit, and corruption state.
 */
using System;
using Entities;

namespace BusinessModel.Cases
{
    public class CaseFileModel
    {
        public int CaseFileId { get; set; }
        public int UserId { get; set; }
        public string FileName { get; set; }
        public string StorageFileName { get; set; }
        public DateTime CreationDate { get; set; }
        public FileType FileType { get; set; }
        public bool NeverDelete { get; set; }
        public int? OwnerRoleId { get; set; }
        public int? OwnerUnitId { get; set; }
        public bool Lockdown { get; set; }
        /// <summary>
        /// Both this and IsClipReady are nullable, so either can be absent.
        /// </summary>
        public FileType? ParentFileType { get; set; }
        public bool? IsClipReady { get; set; }
        public bool IsCorrupted { get; set; }
    }
}
