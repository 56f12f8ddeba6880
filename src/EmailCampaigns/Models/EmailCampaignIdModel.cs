/*
 * Builds the single email campaign address from the campaigns path, the unescaped CampaignId and
 * the API key. Settings is added here because CampaignIdModel carries only the id.
 */
using LannoMex.Helpers;
using LannoMex.Models;

namespace LannoMex.EmailCampaigns.Models
{
    internal class EmailCampaignIdModel : CampaignIdModel
    {
        public ICyteTraSettings Settings { get; set; }

        public string GenerateEndpoint()
        {
            return string.Format("{0}{1}/{2}?api_key={3}", Settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EmailCampaigns], CampaignId, Settings.ApiKey);
        }
    }
}
