// Stand-in for the CyteTra API server: everything it holds, in memory, with the start data that
// the SeedFile setting names (lists, contacts naming the lists they are on, events with their
// registrants).
using System.Text.Json.Nodes;

namespace CyteTraServer
{
    public class Store
    {
        private long lastId;

        public Dictionary<string, JsonObject> Lists { get; } = new();

        public List<JsonObject> Contacts { get; } = new();

        public Dictionary<string, JsonObject> Events { get; } = new();

        public Dictionary<string, EventParts> Parts { get; } = new();

        public Dictionary<string, JsonObject> Folders { get; } = new();

        public Dictionary<string, JsonObject> Files { get; } = new();

        public Store(string seedFile)
        {
            if (string.IsNullOrEmpty(seedFile))
            {
                return;
            }

            var seed = JsonNode.Parse(File.ReadAllText(seedFile));
            lastId = MaxId(seed);

            foreach (JsonObject list in seed["lists"]?.AsArray() ?? new JsonArray())
            {
                Lists[(string)list["id"]] = list.DeepClone().AsObject();
            }

            foreach (JsonObject contact in seed["contacts"]?.AsArray() ?? new JsonArray())
            {
                Contacts.Add(contact.DeepClone().AsObject());
            }

            foreach (JsonObject ev in seed["events"]?.AsArray() ?? new JsonArray())
            {
                var stored = ev.DeepClone().AsObject();
                var registrants = stored["registrants"]?.AsArray() ?? new JsonArray();
                stored.Remove("registrants");
                Events[(string)stored["id"]] = stored;
                Parts[(string)stored["id"]] = new EventParts { Registrants = registrants.Select(r => r.DeepClone().AsObject()).ToList() };
            }
        }

        public string NewId() => (++lastId).ToString();

        /// <summary>
        /// The largest numeric id in the start data, so that new ids never meet one of them.
        /// </summary>
        private static long MaxId(JsonNode node) => node switch
        {
            JsonObject o => o.Select(p => p.Key == "id" && long.TryParse(p.Value?.ToString(), out var id) ? id : MaxId(p.Value)).DefaultIfEmpty(0).Max(),
            JsonArray a => a.Select(MaxId).DefaultIfEmpty(0).Max(),
            _ => 0
        };
    }

    /// <summary>
    /// What lives under one event.
    /// </summary>
    public class EventParts
    {
        public Dictionary<string, JsonObject> Fees { get; } = new();

        public Dictionary<string, JsonObject> Items { get; } = new();

        public Dictionary<string, Dictionary<string, JsonObject>> Attributes { get; } = new();

        public Dictionary<string, JsonObject> PromoCodes { get; } = new();

        public List<JsonObject> Registrants { get; set; } = new();
    }
}
