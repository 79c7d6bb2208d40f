/*
 * Carries a single success flag, which is false until set.
 */
namespace VaultAPI.Dto
{
    public class BoolResultDto
    {
        public bool Result { get; set; }
    }
}
