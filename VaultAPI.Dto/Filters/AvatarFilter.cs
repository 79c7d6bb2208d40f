/*
 * Avatar filter for one user; Width and Height are optional and may be null.
 */
using Entities;

namespace VaultAPI.Dto.Filters
{
    public class AvatarFilter : BaseFilter
    {
        public int UserId { get; set; }

        public int? Width { get; set; }

        public int? Height { get; set; }
    }
}
