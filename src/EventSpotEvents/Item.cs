/*
 * Describes an event item for sale, used both to send create or update requests and to read
 * responses. Id, DefaultQuantityAvailable and Attributes have internal setters, so callers set
 * only the other fields and the server's values come in through deserialization. Validate runs
 * ItemValidator on the item.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LannoMex.EventSpotEvents
{
    public class Item : LannoMex.Validation.IValidatable
    {
        [JsonProperty("attributes")]
        public IEnumerable<ItemAttribute> Attributes { get; internal set; }
        [JsonProperty("default_quantity_available")]
        public int DefaultQuantityAvailable { get; internal set; }
        [JsonProperty("default_quantity_total")]
        public int DefaultQuantityTotal { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        [JsonProperty("id")]
        public string Id { get; internal set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("per_registrant_limit")]
        public int PerRegistrantLimit { get; set; }
        [JsonProperty("price")]
        public decimal Price { get; set; }
        [JsonProperty("show_quantity_available")]
        public bool ShowQuantityAvailable { get; set; }

        public IEnumerable<Exceptions.ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<Item, EventSpotEvents.Validation.ItemValidator>(this);
        }
    }
}
