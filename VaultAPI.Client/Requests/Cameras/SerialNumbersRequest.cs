/*
 * Requests a page of camera serial numbers and adds the filter to the URL as query parameters.
 */
using System.Net.Http;
using VaultAPI.Dto.Cameras;
using VaultAPI.Dto.Filters;

namespace VaultAPI.Client.Requests.Cameras
{
    /// <summary>
    /// GET Constants.SerialNumbersUrl; the answer is read as CamerasSerialNumbersPagedResult.
    /// </summary>
    public class SerialNumbersRequest : ApiRequest<CamerasSerialNumbersPagedResult>
    {
        /// <summary>
        /// With a null filter, ?. gives null and the concatenation adds nothing, so the bare
        /// SerialNumbersUrl is requested.
        /// </summary>
        public SerialNumbersRequest(string serverPath, CameraSerialNumberFilter filter, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.SerialNumbersUrl + filter?.ToQueryParameters())
        {
        }
    }
}
