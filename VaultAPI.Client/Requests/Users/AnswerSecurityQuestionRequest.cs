/*
 * Posts the answer to a security question; a success is read as ResultDto.
 */
using System.Net;
using System.Net.Http;
using VaultAPI.Client.Models;
using VaultAPI.Dto;
using VaultAPI.Dto.TwoFactorAuthentication;

namespace VaultAPI.Client.Requests.Users
{
    /// <summary>
    /// Answers a security question; a refused answer (400) is returned as TwoFactorFailedResultDto.
    /// </summary>
    public class AnswerSecurityQuestionRequest : ApiRequest<ResultDto>
    {
        public AnswerSecurityQuestionRequest(string serverPath, SecurityQuestionRequestModel question, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.SecuriryQuestionUrl, question)
        {
        }

        protected override object ReadFailure(HttpStatusCode status, string text)
        {
            // Only 400 is turned into a TwoFactorFailedResultDto, and every other status gives
            // null here. Unlike in ReadAuthenticationError, a body that cannot be deserialized is
            // not caught.
            return status == HttpStatusCode.BadRequest ? Deserialize<TwoFactorFailedResultDto>(text) : null;
        }
    }
}
