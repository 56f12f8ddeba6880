/*
 * Status record for an uploaded library file; the JSON status string becomes a LibraryStatus
 * through TypeEnumConverter and the EnumStrings mapping.
 */
namespace LannoMex.MyLibrary
{
    using Helpers;
    using Newtonsoft.Json;

    public class LibraryFileStatus
    {
        [JsonProperty("description")]
        public string Description { get; set; }
        [JsonProperty("file_id")]
        public string FileId { get; set; }
        [JsonProperty("status")]
        [JsonConverter(typeof(TypeEnumConverter<LibraryStatus, BiLookup<LibraryStatus, string>>))]
        public LibraryStatus Status { get; set; }
    }
}
