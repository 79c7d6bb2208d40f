/*
 * Maps one security question, keyed by id, holding its text.
 */
using System.ComponentModel.DataAnnotations;

namespace Entities
{
    public class SecurityQuestion
    {
        [Key]
        public int SecurityQuestionId { get; set; }

        public string Question { get; set; }
    }
}
