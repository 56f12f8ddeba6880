/*
 * Maps the id and uri of one moved file from a move response.
 */
using Newtonsoft.Json;

namespace LannoMex.MyLibrary
{
    public class LibraryFileMoveResult
    {
        [JsonProperty("id")]
        public string FileId { get; set; }

        [JsonProperty("uri")]
        public string Uri { get; set; }
    }
}
