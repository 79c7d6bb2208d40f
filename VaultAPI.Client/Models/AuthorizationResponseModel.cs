using System;
using Newtonsoft.Json;

namespace VaultAPI.Client.Models
{
    /// <summary>
    /// Answer of the token request: the bearer token and the time it expires.
    /// </summary>
    public class AuthorizationResponseModel
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("expires_in")]
        public int ExpiresIn { get; set; }

        /// <summary>
        /// Local time the token stops being accepted, counted from when the answer was read.
        /// </summary>
        [JsonIgnore]
        public DateTime TokenExpireTime { get; set; }
    }
}
