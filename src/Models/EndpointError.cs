/*
 * Maps an error key and message from an API error body; ToString renders them as 'key':'message',
 * with null fields shown as empty.
 */
namespace LannoMex.Models
{
    using Newtonsoft.Json;

    public class EndpointError
    {
        [JsonProperty("error_key")]
        public string ErrorKey { get; set; }

        [JsonProperty("error_message")]
        public string ErrorMessage { get; set; }

        public override string ToString()
        {
            return string.Format("'{0}':'{1}'", ErrorKey, ErrorMessage);
        }
    }
}
