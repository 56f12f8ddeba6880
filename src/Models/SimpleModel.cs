/*
 * Builds an API URL for one fixed endpoint: BaseUrl, then that endpoint's path from EnumStrings,
 * then "?api_key=" and the key.
 */
namespace LannoMex.Models
{
    using Helpers;

    internal class SimpleModel
    {
        private readonly ServiceEndpoint endpoint;

        public SimpleModel(ServiceEndpoint endpoint)
        {
            this.endpoint = endpoint;
        }

        public string GenerateEndpoint(ICyteTraSettings settings)
        {
            return string.Format("{0}{1}?api_key={2}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[endpoint], settings.ApiKey);
        }
    }
}
