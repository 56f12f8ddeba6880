using Newtonsoft.Json;
using System.Collections.Generic;

namespace LannoMex.EventSpotEvents
{
    /// <summary>
    /// A promo code as it is created and updated; CreatePromoCodeModel checks it before it is sent.
    /// </summary>
    public class PromoCode
    {
        [JsonProperty("code_name")]
        public string CodeName { get; set; }
        [JsonProperty("code_type")]
        public string CodeType { get; set; }
        [JsonProperty("discount_percent")]
        public int DiscountPercent { get; set; }
        [JsonProperty("discount_amount")]
        public decimal DiscountAmount { get; set; }
        [JsonProperty("fee_ids")]
        public IEnumerable<string> FeeIds { get; set; }
        [JsonProperty("quantity_total")]
        public int QuantityTotal { get; set; }
        [JsonProperty("is_paused")]
        public bool IsPaused { get; set; }
    }
}
