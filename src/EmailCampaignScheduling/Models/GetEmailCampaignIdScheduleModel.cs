/*
 * Builds the schedules address for an email campaign. It uses the CampaignId inherited from
 * CampaignIdModel and the Settings that this class adds, since the base has none.
 */
using LannoMex.Helpers;
using LannoMex.Models;

namespace LannoMex.EmailCampaignScheduling.Models
{
    internal class GetEmailCampaignIdScheduleModel:CampaignIdModel
    {
        public ICyteTraSettings Settings { get; set; }

        public string GenerateEndpoint()
        {
            return string.Format("{0}{1}/{2}/schedules?api_key={3}", Settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EmailCampaigns], CampaignId, Settings.ApiKey);
        }
    }
}
