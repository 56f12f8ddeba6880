/*
 * Builds the summary report URL for one email campaign from the settings, campaign id and summary
 * path, with the API key as the first query parameter.
 */
namespace LannoMex.EmailCampaignTracking.Models
{
    using System.Text;
    using Helpers;
    using LannoMex.Models;

    internal class EmailActivitySummaryReportModel
    {
        public ICyteTraSettings Settings { get; set; }

        public string CampaignId { get; set; }

        public bool UpdateSummary { get; set; }

        public string GenerateEndpoint()
        {
            StringBuilder endpoint = new StringBuilder(string.Format("{0}{1}/{2}/{3}?api_key={4}", this.Settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EmailCampaigns], this.CampaignId, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.Summary], this.Settings.ApiKey));

            // The flag is sent only when true; false adds nothing rather than updateSummary=false.
            if (this.UpdateSummary)
            {
                endpoint.Append("&updateSummary=true");
            }

            return endpoint.ToString();
        }
    }
}
