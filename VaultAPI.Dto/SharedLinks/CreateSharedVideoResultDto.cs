/*
 * A ResultDto that also returns the shared video's details.
 */
using System.ComponentModel.DataAnnotations;

namespace VaultAPI.Dto.SharedLinks
{
    public class CreateSharedVideoResultDto : ResultDto
    {
        public SharedVideoInfoDto VideoInfo { get; set; }
    }
}
