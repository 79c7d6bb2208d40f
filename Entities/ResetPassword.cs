/*
 * Stores a password-reset token with the time it was recorded.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Entities
{
    public class ResetPassword
    {
        [Key]
        public int Id { get; set; }
        public DateTime TimeStamp { get; set; }
        public string Token { get; set; }
    }
}
