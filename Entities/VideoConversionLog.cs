/*
 * Tracks processing of one file by a conversion job. It stores the required job instance id, the
 * start and last-update times, a message, and separate statuses for conversion, thumbnail
 * generation, signature validation and SHA-512 calculation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities
{
    public class VideoConversionLog
    {
        [Key]
        public int Id { get; set; }

        public int FileId { get; set; }

        [Required]
        [MaxLength(200)]
        public string ConversionJobInstanceId { get; set; }

        /// <summary>
        /// Stored as datetime2, which covers a wider date range and finer precision than SQL
        /// datetime.
        /// </summary>
        [Column(TypeName = "datetime2")]
        public DateTime StartDate { get; set; }

        [Column(TypeName = "datetime2")]
        public DateTime LastUpdateDate { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// Video conversion status
        /// </summary>
        public ProcessingStatus VideoConversionStatus { get; set; }

        /// <summary>
        /// Generation thumbnail status
        /// </summary>
        public ProcessingStatus ThumbnailGenerationStatus { get; set; }

        public ProcessingStatus SignatureValidationStatus { get; set; }

        public ProcessingStatus Sha512CalculationStatus { get; set; }

    }
}
