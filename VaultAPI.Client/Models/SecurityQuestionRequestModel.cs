namespace VaultAPI.Client.Models
{
    /// <summary>
    /// Answer to a security question, sent with the token of the sign-in that asked it.
    /// </summary>
    public class SecurityQuestionRequestModel
    {
        public string Token { get; set; }

        public int SecurityQuestionId { get; set; }

        public string Answer { get; set; }
    }
}
