/*
 * Immutable error payload: message and code are fixed at construction, and Result always reads
 * false.
 */
namespace VaultAPI.Dto
{
    public class AuthenticationError
    {
        public AuthenticationError(string message, int code)
        {
            Message = message;
            Code = code;
        }

        public string Message { get; }
        public bool Result => false;
        public int Code { get; }
    }
}
