/*
 * A UserModel extended with a Rank entity.
 */
using Entities;

namespace BusinessModel.User
{
    public class OfficerModel : UserModel
    {
        public Rank Rank { get; set; }
    }
}
