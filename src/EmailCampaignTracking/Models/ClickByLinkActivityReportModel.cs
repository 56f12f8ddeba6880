/*
 * Builds the URL for click activity on one link of an email campaign: base URL, campaign path,
 * campaign id, clicks path, link id, then the API key.
 */
namespace LannoMex.EmailCampaignTracking.Models
{
    using Helpers;
    using LannoMex.Models;

    internal class ClickByLinkActivityReportModel
    {
        public ICyteTraSettings Settings { get; set; }

        public string CampaignId { get; set; }

        public string LinkId { get; set; }

        public string GenerateEndpoint()
        {
            return string.Format("{0}{1}/{2}/{3}/{4}?api_key={5}", this.Settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EmailCampaigns], this.CampaignId, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.Clicks], this.LinkId, this.Settings.ApiKey);
        }
    }
}
