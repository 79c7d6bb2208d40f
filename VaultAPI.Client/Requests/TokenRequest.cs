/*
 * Password sign-in. SetExpireTime and ReadAuthenticationError are also called by the mobile
 * sign-in requests, so changes to them reach those requests too.
 */
using System;
using System.Net;
using System.Net.Http;
using VaultAPI.Client.Models;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests
{
    /// <summary>
    /// Sign-in with login and password (the account's access token): POST Constants.TokenUrl as a
    /// password grant form. A refused sign-in becomes InvalidCredentialsException.
    /// </summary>
    public class TokenRequest : ApiRequest<AuthorizationResponseModel>
    {
        /// <summary>
        /// Form takes name and value pairs, so the order of the arguments decides which value goes
        /// with which field.
        /// </summary>
        public TokenRequest(HttpClient client, string serverPath, string login, string password)
            : base(serverPath, client, HttpMethod.Post, Constants.TokenUrl,
                Form("grant_type", "password", "username", login, "password", password))
        {
        }

        /// <summary>
        /// Counts the token's lifetime (expires_in seconds) from now.
        /// </summary>
        internal static AuthorizationResponseModel SetExpireTime(AuthorizationResponseModel answer)
        {
            // A null answer is passed through untouched. ExpiresIn counts seconds from local now:
            // 3600 gives a TokenExpireTime one hour after the answer is read.
            if (answer != null)
                answer.TokenExpireTime = DateTime.Now.AddSeconds(answer.ExpiresIn);
            return answer;
        }

        protected override object Read(AuthorizationResponseModel answer)
        {
            return SetExpireTime(answer);
        }

        protected override Exception Failure(HttpStatusCode status, string text)
        {
            // Both 400 and 401 become InvalidCredentialsException. The message falls back to the
            // raw body when the error cannot be read or has no Message.
            if (status == HttpStatusCode.BadRequest || status == HttpStatusCode.Unauthorized)
                return new InvalidCredentialsException(ReadAuthenticationError(text)?.Message ?? text);
            return base.Failure(status, text);
        }

        internal static AuthenticationError ReadAuthenticationError(string text)
        {
            try
            {
                return Deserialize<AuthenticationError>(text);
            }
            catch (DeserializationException)
            {
                // A body that does not deserialize as an AuthenticationError gives null, and
                // callers cope with that through ?. and ??.
                return null;
            }
        }
    }
}
