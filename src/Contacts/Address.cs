/*
 * Holds one postal address of a contact for JSON in both directions, with the address type and
 * country code mapped to enums. Id has an internal setter, so only the deserialiser or assembly
 * code assigns it, while the other fields can be set by callers. Validate passes the address to
 * AddressValidator and returns its errors. Contact.Validate calls it for each of a contact's
 * addresses.
 */
using System.Collections.Generic;
using Helpers = LannoMex.Helpers;
using LannoMex.Contacts.Validation;
using Newtonsoft.Json;
using LannoMex.Exceptions;
using LannoMex.Validation;

namespace LannoMex.Contacts
{
    public class Address : IValidatable
    {
        /// <summary>
        /// Like CountryCode below, the value is mapped by a converter built from the enum type and
        /// a lookup between that enum and strings.
        /// </summary>
        [JsonProperty("address_type")]
        [JsonConverter(typeof(Helpers.TypeEnumConverter<Helpers.ContactAddressType, Helpers.BiLookup<Helpers.ContactAddressType, string>>))]
        public Helpers.ContactAddressType AddressType { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("country_code")]
        [JsonConverter(typeof(Helpers.TypeEnumConverter<Helpers.CountryCode, Helpers.BiLookup<Helpers.CountryCode, string>>))]
        public Helpers.CountryCode CountryCode { get; set; }

        /// <summary>
        /// Internal setter: callers cannot set the id of an address they build.
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; internal set; }

        [JsonProperty("line1")]
        public string Line1 { get; set; }

        [JsonProperty("line2")]
        public string Line2 { get; set; }

        [JsonProperty("line3")]
        public string Line3 { get; set; }

        [JsonProperty("postal_code")]
        public string PostalCode { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("state_code")]
        public string StateCode { get; set; }

        [JsonProperty("sub_postal_code")]
        public string SubPostalCode { get; set; }

        /// <summary>
        /// An empty result means the address passed AddressValidator.
        /// </summary>
        public IEnumerable<ValidationError> Validate()
        {
            return Validator.Validate<Address, AddressValidator>(this);
        }
    }
}
