/*
 * Carries a single email address that serializes under the JSON key email_address, and validates
 * itself by passing the instance to the shared Validator with EmailAddressModelValidator.
 */
namespace LannoMex.Account.Models
{
    using System.Collections.Generic;
    using Exceptions;
    using Models;
    using Newtonsoft.Json;
    using LannoMex.Validation;

    internal class EmailAddressModel : IValidatable
    {
        [JsonProperty("email_address")]
        public string EmailAddress { get; set; }

        public IEnumerable<ValidationError> Validate()
        {
            return Validator.Validate<EmailAddressModel, Validation.EmailAddressModelValidator>(this);
        }
    }
}
