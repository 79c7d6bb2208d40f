/*
 * Fetches the supported CAD-RMS versions and gives the caller only the Versions value, without its
 * wrapper.
 */
using System.Net.Http;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.CadRms
{
    /// <summary>
    /// GET Constants.GetCadRmsSupportedVersions; the answer is read as CadRmsSupportedVersions.
    /// </summary>
    public class GetCadRmsSupportedVersionsRequest : ApiRequest<CadRmsSupportedVersions>
    {
        public GetCadRmsSupportedVersionsRequest(string serverPath, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetCadRmsSupportedVersions)
        {
        }

        protected override object Read(CadRmsSupportedVersions answer)
        {
            // If deserialization produced no object, this returns null rather than failing, so
            // callers must test for it.
            return answer?.Versions;
        }
    }
}
