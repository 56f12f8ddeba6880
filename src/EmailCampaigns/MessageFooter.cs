/*
 * Describes an email campaign message footer as it is sent and received in JSON, with each
 * property mapped to one snake_case key. The footer can check itself with the footer validator
 * before a request that carries it is built.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LannoMex.EmailCampaigns
{
    public class MessageFooter : LannoMex.Validation.IValidatable
    {
        [JsonProperty("organization_name")]
        public string OrganizationName { get; set; }
        [JsonProperty("address_line_1")]
        public string AddressLine1 { get; set; }
        [JsonProperty("address_line_2")]
        public string AddressLine2 { get; set; }
        [JsonProperty("address_line_3")]
        public string AddressLine3 { get; set; }
        [JsonProperty("city")]
        public string City { get; set; }
        [JsonProperty("state")]
        public string State { get; set; }
        [JsonProperty("international_state")]
        public string InternationalState { get; set; }
        [JsonProperty("postal_code")]
        public string PostalCode { get; set; }
        [JsonProperty("country")]
        public string Country { get; set; }
        [JsonProperty("forward_email_link_text")]
        public string ForwardEmailLinkText { get; set; }
        [JsonProperty("include_forward_email")]
        public bool IncludeForwardEmail { get; set; }
        /// <summary>
        /// The property name is used as it stands; the JSON key it maps to is
        /// include_subscribe_link.
        /// </summary>
        [JsonProperty("include_subscribe_link")]
        public bool InlcudeSubscribeLink { get; set; }
        [JsonProperty("subscribe_link_text")]
        public string SubscribeLinkText { get; set; }

        /// <summary>
        /// Returns the failures that MessageFooterValidator finds on this instance. Which fields
        /// are required is decided by that validator, not here.
        /// </summary>
        public IEnumerable<Exceptions.ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<MessageFooter, EmailCampaigns.Validation.MessageFooterValidator> (this);
        }
    }
}
