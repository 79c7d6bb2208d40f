/*
 * Places a file within a sequence; FileId is both key and foreign key, so each file has at most
 * one sequence entry.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities
{
    public class VideoSequence
    {
        [Key, ForeignKey("File")]
        public int FileId { get; set; }
        public Guid SeqId { get; set; }
        public int IndexSeqNo { get; set; }
        public string SeqName { get; set; }

        public virtual File File { get; set; }
    }
}
