/*
 * Data class that Json.NET fills from the server's snake_case file JSON. Its public setters are
 * open to callers, while the internal ones can only be set inside the assembly.
 */
using Newtonsoft.Json;
using System;

namespace LannoMex.MyLibrary
{
    /// <summary>
    /// A file as the server returns it; what only the server sets has an internal setter.
    /// </summary>
    public class LibraryFile
    {
        /// <summary>
        /// Json.NET still fills internal setters because each property carries [JsonProperty].
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; internal set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("folder_id")]
        public string FolderId { get; set; }

        [JsonProperty("file_type")]
        public string FileType { get; set; }

        [JsonProperty("source")]
        public string Source { get; set; }

        [JsonProperty("size")]
        public int Size { get; internal set; }

        [JsonProperty("status")]
        public string Status { get; internal set; }

        [JsonProperty("url")]
        public string Url { get; internal set; }

        /// <summary>
        /// Typed as DateTime, so Json.NET parses the date text here even though Serialization turns
        /// automatic date parsing off.
        /// </summary>
        [JsonProperty("created_date")]
        public DateTime CreatedDate { get; internal set; }

        [JsonProperty("modified_date")]
        public DateTime ModifiedDate { get; internal set; }
    }
}
