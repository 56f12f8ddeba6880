/*
 * A promo code as read back from the server: the members a PromoCode sends plus Id,
 * QuantityAvailable, QuantityUsed and Status. Every setter is internal, so Newtonsoft.Json fills
 * them through the [JsonProperty] attributes while outside code can only read them.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LannoMex.EventSpotEvents
{
    /// <summary>
    /// A promo code as the server returns it; every property has an internal setter.
    /// </summary>
    public class PromoCodeResponse
    {
        [JsonProperty("id")]
        public string Id { get; internal set; }
        [JsonProperty("code_name")]
        public string CodeName { get; internal set; }
        [JsonProperty("code_type")]
        public string CodeType { get; internal set; }
        /// <summary>
        /// Both discount members are value types, so a key absent from the response reads as 0 and
        /// cannot be told apart from a real zero discount.
        /// </summary>
        [JsonProperty("discount_percent")]
        public int DiscountPercent { get; internal set; }
        [JsonProperty("discount_amount")]
        public decimal DiscountAmount { get; internal set; }
        [JsonProperty("fee_ids")]
        public IEnumerable<string> FeeIds { get; internal set; }
        [JsonProperty("quantity_total")]
        public int QuantityTotal { get; internal set; }
        [JsonProperty("quantity_available")]
        public int QuantityAvailable { get; internal set; }
        [JsonProperty("quantity_used")]
        public int QuantityUsed { get; internal set; }
        [JsonProperty("is_paused")]
        public bool IsPaused { get; internal set; }
        [JsonProperty("status")]
        public string Status { get; internal set; }
    }
}
