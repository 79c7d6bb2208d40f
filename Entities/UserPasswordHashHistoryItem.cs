/*
 * Stores one past password hash for a user, keyed by UserId.
 */
using System.ComponentModel.DataAnnotations;

namespace Entities
{
    public class UserPasswordHashHistoryItem
    {
        [Key]
        public int Id { get; set; }
        public int UserId { get; set; }
        public string Hash { get; set; }
    }
}
