/*
 * Links a user's answer to one security question, keeping both navigation properties out of JSON.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Entities
{
    public class SecurityQuestionAnswer
    {
        [Key]
        public int SecurityQuestionAnswerId { get; set; }

        public int SecurityQuestionId { get; set; }

        public string Answer { get; set; }

        [JsonIgnore]
        public virtual SecurityQuestion SecurityQuestion { get; set; }

        public int OwnerId { get; set; }

        [JsonIgnore]
        public virtual User Owner { get; set; }

        /// <summary>
        /// Also excluded from JSON, so this ordering value is not sent out when answers are
        /// serialized.
        /// </summary>
        [JsonIgnore]
        // Used to provide randomization in the controller
        public int RandomPriority { get; set; }
    }
}
