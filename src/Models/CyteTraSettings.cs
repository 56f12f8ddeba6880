/*
 * Carries the API key, auth token and base URL; endpoint builders and paging append paths directly
 * to BaseUrl, so it needs its trailing slash.
 */
namespace LannoMex.Models
{
    public sealed class CyteTraSettings : ICyteTraSettings
    {
        public string ApiKey { get; set; }

        public string AuthToken { get; set; }

        public string BaseUrl { get; set; }

        public CyteTraSettings(string apiKey, string authToken, string baseUrl = "https://api.constantcontact.com/v2/")
        {
            ApiKey = apiKey;
            AuthToken = authToken;
            BaseUrl = baseUrl;
        }
    }
}
