/*
 * Basic user view: id, name, rank, video count, picture with its MIME type, and custom id;
 * OfficerModel extends it.
 */
namespace BusinessModel.User
{
    public class UserModel
    {
        public int UserId { get; set; }

        public string UserName { get; set; }

        public string RankName { get; set; }

        public int VideoCount { get; set; }

        public string MimeType { get; set; }

        public string Picture { get; set; }
        public string CustomUserId { get; set; }
    }
}
