/*
 * Describes an activity report request for one contact or email campaign, validates it through
 * ActivityReportModelValidator, and builds its URL. The URL path comes from ContactService and
 * Report. The query gets limit and created_since only when they are set away from their defaults.
 */
namespace LannoMex.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Exceptions;
    using Helpers;
    using LannoMex.Models;
    using LannoMex.Validation;

    internal class ActivityReportModel : IValidatable
    {
        public ICyteTraSettings Settings { get; set; }

        public string Id { get; set; }

        public ServiceEndpoint Report { get; set; }

        public DateTime? CreatedSince { get; set; }

        public int Limit { get; set; }

        public bool ContactService { get; set; }

        public IEnumerable<ValidationError> Validate()
        {
            return Validator.Validate<ActivityReportModel, Validation.ActivityReportModelValidator>(this);
        }

        public string GenerateEndpoint()
        {
            // ContactService picks the contacts path and otherwise the email campaigns path;
            // Report is then looked up in the same endpoint table after the id, so it must be a
            // ServiceEndpoint that table maps.
            StringBuilder endpoint = new StringBuilder(string.Format("{0}{1}/{2}/{3}?api_key={4}", this.Settings.BaseUrl, this.ContactService ? EnumStrings.ServiceEndpointStrings[ServiceEndpoint.Contacts] : EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EmailCampaigns], this.Id, EnumStrings.ServiceEndpointStrings[this.Report], this.Settings.ApiKey));

            // A limit of exactly 50 is left out; any other value, e.g. 200, appends &limit=200.
            if (this.Limit != 50)
            {
                endpoint.AppendFormat("&limit={0}", this.Limit);
            }

            if (this.CreatedSince != null)
            {
                // The "o" round-trip format keeps the full date, time and offset, e.g.
                // 2020-01-02T03:04:05.0000000Z, escaped so that a "+" offset is not read as a space.
                endpoint.AppendFormat("&created_since={0}", Uri.EscapeDataString(this.CreatedSince.Value.ToString("o")));
            }

            return endpoint.ToString();
        }
    }
}
