// Stand-in for the CyteTra API server: events, and under an event its fees, items, item attributes,
// promo codes and registrants.
using System.Text.Json.Nodes;

namespace CyteTraServer
{
    public static class EventRoutes
    {
        private const string Events = "/eventspot/events";

        public static void Map(RouteGroupBuilder v2, Store store)
        {
            Func<HttpContext, IEnumerable<JsonObject>, IResult> array = (context, items) => StandIn.Json(StandIn.Array(items));
            Func<HttpContext, EventParts> parts = context => store.Parts.GetValueOrDefault((string)context.Request.RouteValues["eventId"]);

            StandIn.MapCrud(v2, store, Events, "name", context => store.Events, (context, ev, old) => StampEvent(store, context, ev, old), StandIn.Page, delete: false);

            StandIn.MapCrud(v2, store, Events + "/{eventId}/fees", "label", context => parts(context)?.Fees, (context, fee, old) => { }, array);

            StandIn.MapCrud(v2, store, Events + "/{eventId}/items", "name", context => parts(context)?.Items,
                (context, item, old) => item["default_quantity_available"] = item["default_quantity_total"]?.DeepClone() ?? 0,
                array,
                (context, item) =>
                {
                    var view = item.DeepClone().AsObject();
                    var attributes = parts(context).Attributes.GetValueOrDefault((string)item["id"]);
                    view["attributes"] = StandIn.Array(attributes?.Values ?? Enumerable.Empty<JsonObject>());
                    return view;
                });

            StandIn.MapCrud(v2, store, Events + "/{eventId}/items/{itemId}/attributes", "name",
                context =>
                {
                    var itemId = (string)context.Request.RouteValues["itemId"];
                    var eventParts = parts(context);
                    if (eventParts == null || !eventParts.Items.ContainsKey(itemId))
                    {
                        return null;
                    }

                    eventParts.Attributes.TryAdd(itemId, new Dictionary<string, JsonObject>());
                    return eventParts.Attributes[itemId];
                },
                (context, attribute, old) => attribute["quantity_available"] = attribute["quantity_total"]?.DeepClone() ?? 0,
                array);

            StandIn.MapCrud(v2, store, Events + "/{eventId}/promocodes", "code_name", context => parts(context)?.PromoCodes,
                (context, code, old) =>
                {
                    code["quantity_used"] = old?["quantity_used"]?.DeepClone() ?? 0;
                    code["quantity_available"] = ((int?)code["quantity_total"] ?? 0) - (int)code["quantity_used"];
                    code["status"] = (bool?)code["is_paused"] == true ? "PAUSED" : "LIVE";
                },
                array);

            v2.MapPatch(Events + "/{id}", async (HttpContext context, string id) =>
            {
                var operations = await StandIn.Body(context) as JsonArray;
                if (!store.Events.TryGetValue(id, out var ev))
                {
                    return StandIn.NotFound(id);
                }

                foreach (var operation in operations ?? new JsonArray())
                {
                    var status = (string)operation["value"];
                    if ((string)operation["op"] != "replace" || (string)operation["path"] != "/status" || status is not ("ACTIVE" or "CANCELLED"))
                    {
                        return StandIn.Error(400, "invalid_operation", "Only a replace of /status with ACTIVE or CANCELLED is allowed");
                    }

                    ev["status"] = status;
                    if (status == "ACTIVE")
                    {
                        ev["active_date"] = StandIn.Now();
                    }
                }

                return StandIn.Json(ev);
            });

            v2.MapGet(Events + "/{eventId}/registrants", (HttpContext context) =>
                parts(context) is { } eventParts ? StandIn.Page(context, eventParts.Registrants) : StandIn.NotFound("Event"));

            v2.MapGet(Events + "/{eventId}/registrants/{id}", (HttpContext context, string id) =>
                parts(context)?.Registrants.FirstOrDefault(r => (string)r["id"] == id) is { } registrant ? StandIn.Json(registrant) : StandIn.NotFound(id));
        }

        /// <summary>
        /// A new event starts as a draft; an update keeps what only the server sets.
        /// </summary>
        private static void StampEvent(Store store, HttpContext context, JsonObject ev, JsonObject old)
        {
            var id = (string)ev["id"];
            if (old != null)
            {
                StandIn.Keep(ev, old, "status", "created_date", "active_date", "deleted_date", "registration_url", "event_detail_url");
            }
            else
            {
                var origin = context.Request.Scheme + "://" + context.Request.Host;
                ev["status"] = "DRAFT";
                ev["created_date"] = StandIn.Now();
                ev["active_date"] = null;
                ev["deleted_date"] = null;
                ev["registration_url"] = origin + "/register/" + id;
                ev["event_detail_url"] = origin + "/v2" + Events + "/" + id;
                store.Parts[id] = new EventParts();
            }

            ev["total_registered_count"] = store.Parts[id].Registrants.Count;
        }
    }
}
