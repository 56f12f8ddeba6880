/*
 * Describes one attribute of an event item. Id and QuantityAvailable arrive only from responses
 * through internal setters, Name and QuantityTotal are set by callers, and Validate runs
 * ItemAttributeValidator.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LannoMex.EventSpotEvents
{
    public class ItemAttribute : LannoMex.Validation.IValidatable
    {
        [JsonProperty("id")]
        public string Id { get; internal set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("quantity_available")]
        public int QuantityAvailable { get; internal set; }
        [JsonProperty("quantity_total")]
        public int QuantityTotal { get; set; }

        public IEnumerable<Exceptions.ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<ItemAttribute, EventSpotEvents.Validation.ItemAttributeValidator>(this);
        }
    }
}
