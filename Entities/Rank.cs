/*
 * Maps a rank to a database row, with a required, unique name of at most 32 characters and an
 * optional short form.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities
{
    public class Rank
    {
        [Key]
        public int RankId { get; set; }

        [MaxLength(32)]
        [Required]
        [Index("IX_Ranks_RankName", IsUnique = true)]
        public string RankName { get; set; }

        /// <summary>
        /// When not null, FormatHelper shows this instead of RankName in front of a user's name.
        /// </summary>
        [MaxLength(32)]
        public string AbbreviatedRankName { get; set; }

        [JsonIgnore]
        public virtual ICollection<User> Users { get; set; }
    }
}
