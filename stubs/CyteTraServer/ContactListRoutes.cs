// Stand-in for the CyteTra API server: contact lists and the contacts on them.
using System.Text.Json.Nodes;

namespace CyteTraServer
{
    public static class ContactListRoutes
    {
        public static void Map(RouteGroupBuilder v2, Store store)
        {
            StandIn.MapCrud(v2, store, "/lists", "name", context => store.Lists, Stamp,
                (context, lists) => StandIn.Json(StandIn.Array(StandIn.ModifiedSince(context, lists))));

            v2.MapGet("/lists/{id}/contacts", (HttpContext context, string id) =>
                store.Lists.ContainsKey(id)
                    ? StandIn.Page(context, StandIn.ModifiedSince(context, store.Contacts.Where(c => c["lists"]?.AsArray().Any(l => (string)l["id"] == id) == true)))
                    : StandIn.NotFound(id));
        }

        private static void Stamp(HttpContext context, JsonObject list, JsonObject old)
        {
            list["status"] ??= "ACTIVE";
            list["created_date"] = old == null ? StandIn.Now() : old["created_date"]?.DeepClone();
            list["modified_date"] = StandIn.Now();
        }
    }
}
