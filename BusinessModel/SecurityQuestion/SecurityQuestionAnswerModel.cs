/*
 * An owner's answer to a security question; JsonIgnore keeps the question entity and
 * RandomPriority out of Newtonsoft JSON in both directions.
 */
using Entities;
using Newtonsoft.Json;

namespace BusinessModel.SecurityQuestion
{
    public class SecurityQuestionAnswerModel
    {
        public int SecurityQuestionAnswerId { get; set; }
        public int SecurityQuestionId { get; set; }

        [JsonIgnore]
        public virtual Entities.SecurityQuestion SecurityQuestion { get; set; }

        public int OwnerId { get; set; }
        public string Answer { get; set; }

        [JsonIgnore]
        public int RandomPriority { get; set; }
    }
}
