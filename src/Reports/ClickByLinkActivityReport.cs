/*
 * Adds the click date and link id to ActivityReport, with public setters.
 */
using Newtonsoft.Json;

namespace LannoMex.Reports
{
    public class ClickByLinkActivityReport : ActivityReport
    {
        [JsonProperty("click_date")]
        public string ClickDate { get; set; }

        [JsonProperty("link_id")]
        public string LinkId { get; set; }
    }
}
