/*
 * Builds the address for listing verified email addresses from the settings base URL, the endpoint
 * path and the API key. A status filter is added unless Status is All, so All sends only the key.
 */
using LannoMex.Helpers;
using LannoMex.Models;
using System.Text;

namespace LannoMex.Account.Models
{
    internal class EmailAddressStatusModel
    {
        public ICyteTraSettings Settings { get; set; }
        public EmailAddressStatus Status { get; set; }

        public string GenerateEndpoint()
        {
            var sb = new StringBuilder(string.Format("{0}{1}?api_key={2}", Settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.VerifiedEmailAddress], Settings.ApiKey));

            if (Status != EmailAddressStatus.All)
            {
                sb.AppendFormat("&status={0}", EnumStrings.EmailAddressStatusStrings[Status]);
            }

            return sb.ToString();
        }
    }
}
