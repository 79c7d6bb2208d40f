/*
 * Carries one case file's record: ids, display and storage names, creation time, file type, an
 * optional parent file type and a never-delete flag.
 */
using System;
using Entities;

namespace VaultAPI.Dto.Cases
{
    public class CaseFileDto
    {
        public int CaseFileId { get; set; }
        public int UserId { get; set; }
        public string FileName { get; set; }
        public string StorageFileName { get; set; }
        public DateTime CreationDate { get; set; }
        public FileType FileType { get; set; }
        public bool NeverDelete { get; set; }
        public FileType? ParentFileType { get; set; }
    }
}
