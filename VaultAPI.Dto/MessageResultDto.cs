/*
 * Base result carrying a message, which starts empty rather than null.
 */
namespace VaultAPI.Dto
{
    public class MessageResultDto
    {
        public MessageResultDto()
        {
            Message = string.Empty;
        }

        public string Message { get; set; }
    }
}
