/*
 * Commits a VideoModel for the migration tool, with the same body and answer types as
 * CommitVideoRequest but another URL.
 */
using System.Net.Http;
using BusinessModel.Video;
using VaultAPI.Dto.Videos;

namespace VaultAPI.Client.Requests.Videos
{
    /// <summary>
    /// POST Constants.CommitVideoFromMigrationToolUrl; the answer is read as SuccessVideoResult.
    /// </summary>
    public class CommitVideoFromMigrationTool : ApiRequest<SuccessVideoResult>
    {
        /// <summary>
        /// The VideoModel is posted whole as the body.
        /// </summary>
        public CommitVideoFromMigrationTool(string serverPath, VideoModel video, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.CommitVideoFromMigrationToolUrl, video)
        {
        }
    }
}
