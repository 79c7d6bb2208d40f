/*
 * A security question's text paired with its id.
 */
namespace VaultAPI.Dto.Users
{
    public class SecurityQuestionDto
    {
        public string SecurityQuestion { get; set; }

        public int SecurityQuestionId { get; set; }
    }
}
