/*
 * Adds a Result flag that starts true, so results default to success.
 */
namespace VaultAPI.Dto
{
    public class ResultDto : MessageResultDto
    {
        public ResultDto()
        {
            Result = true;
        }

        public bool Result { get; set; }
    }
}
