/*
 * Library limits and usage returned by the API, with UsageSummary nested inside; the limits are
 * 32-bit ints, so a JSON value beyond int range fails deserialization.
 */
namespace LannoMex.MyLibrary
{
    using Newtonsoft.Json;

    public class LibrarySummaryInformation
    {
        [JsonProperty("image_root")]
        public string ImageRoot { get; set; }

        [JsonProperty("max_free_file_num")]
        public int MaxFreeFileNum { get; set; }

        [JsonProperty("max_premium_space_limit")]
        public int MaxPremiumSpaceLimit { get; set; }

        [JsonProperty("max_upload_size_limit")]
        public int MaxUploadSizeLimit { get; set; }

        [JsonProperty("usage_summary")]
        public UsageSummary UsageSummary { get; set; }
    }
}
