/*
 * Password change outcome, with separate error texts for the current and the new password.
 */
namespace BusinessModel.User
{
    public class ChangePasswordResultModel
    {
        public bool Changed { get; set; }
        public string CurrentPasswordErrorMessage { get; set; }
        public string NewPasswordErrorMessage { get; set; }
    }
}
