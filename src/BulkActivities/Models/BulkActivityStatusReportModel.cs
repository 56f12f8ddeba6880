/*
 * Builds the address for bulk activity status reports from the settings and two optional filters.
 * Status and Type are each appended only when they are not All. With both set to All, the result
 * is the activities path with just the API key.
 */
using LannoMex.Helpers;
using LannoMex.Models;
using System.Text;

namespace LannoMex.BulkActivities.Models
{
    internal class BulkActivityStatusReportModel
    {
        public ICyteTraSettings Settings { get; set; }
        public BulkActivityStatus Status { get; set; }
        public BulkActivityType Type { get; set; }

        public string GenerateEndpoint()
        {
            var sb = new StringBuilder(string.Format("{0}{1}?api_key={2}", Settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.Activities], Settings.ApiKey));
            
            if (Status != BulkActivityStatus.All)
            {
                sb.AppendFormat("&status={0}", EnumStrings.BulkActivityStatusStrings[Status]);
            }

            if (Type != BulkActivityType.All)
            {
                sb.AppendFormat("&type={0}", EnumStrings.BulkActivityTypeStrings[Type]);
            }

            return sb.ToString();
        }
    }
}
