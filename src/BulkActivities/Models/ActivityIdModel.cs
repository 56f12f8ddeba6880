/*
 * Holds an activity id plus the settings needed to reach it, validates through
 * ActivityIdModelValidator, and builds the request URL from the settings' base URL and API key.
 */
namespace LannoMex.BulkActivities.Models
{
    using System.Collections.Generic;
    using Exceptions;
    using Helpers;
    using LannoMex.Models;
    using LannoMex.BulkActivities.Validation;
    using LannoMex.Validation;

    internal class ActivityIdModel : IValidatable
    {
        public ICyteTraSettings Settings { get; set; }
        public string ActivityId { get; set; }

        public IEnumerable<ValidationError> Validate()
        {
            return Validator.Validate<ActivityIdModel, ActivityIdModelValidator>(this);
        }

        /// <summary>
        /// Joins base URL, Activities path string and id with no separator, then adds the key as
        /// the only query parameter, e.g. B + P + 7 gives BP7?api_key=K; Settings must be set or
        /// this throws.
        /// </summary>
        public string GenerateEndpoint()
        {
            return
                string.Format(
                    "{0}{1}{2}?api_key={3}",
                    this.Settings.BaseUrl,
                    EnumStrings.ServiceEndpointStrings[ServiceEndpoint.Activities],
                    this.ActivityId,
                    this.Settings.ApiKey);
        }
    }
}
