using Newtonsoft.Json;

namespace LannoMex.Helpers
{
    /// <summary>
    /// JSON to and from text. Dates stay as the text the server sent unless a property is typed as
    /// DateTime.
    /// </summary>
    internal class Serialization
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

        public string Serialize<T>(T value)
        {
            return JsonConvert.SerializeObject(value, Settings);
        }

        public T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, Settings);
        }
    }
}
