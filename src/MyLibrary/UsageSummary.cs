/*
 * Holds the library's usage counts as Json.NET reads them from the server's JSON.
 */
namespace LannoMex.MyLibrary
{
    using Newtonsoft.Json;

    /// <summary>
    /// What the library holds, counted by the server.
    /// </summary>
    public class UsageSummary
    {
        [JsonProperty("file_count")]
        public int FileCount { get; internal set; }

        [JsonProperty("folder_count")]
        public int FolderCount { get; internal set; }

        [JsonProperty("image_count")]
        public int ImageCount { get; internal set; }

        /// <summary>
        /// A long, unlike the int counts, so byte totals above about 2.1 GB still fit.
        /// </summary>
        [JsonProperty("total_bytes_used")]
        public long TotalBytesUsed { get; internal set; }
    }
}
