// Stand-in for the CyteTra API server: a small in-memory replacement of the v2 REST API, so that
// the library, its example and its tests run on this machine. It works on JSON itself and does not
// use the library's classes.
using System.Globalization;
using System.Text.Json.Nodes;

CyteTraServer.StandIn.Build(args).Run();

namespace CyteTraServer
{
    public static class StandIn
    {
        /// <summary>
        /// Builds the server from its arguments: --urls, --ApiKey, --AuthToken and --SeedFile.
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var app = WebApplication.CreateBuilder(args).Build();
            var apiKey = app.Configuration["ApiKey"] ?? "standin-key";
            var authToken = app.Configuration["AuthToken"] ?? "standin-token";
            var store = new Store(app.Configuration["SeedFile"]);
            var gate = new SemaphoreSlim(1);

            // An error without a body of its own, such as an unknown route, still answers with the
            // API's error body.
            app.UseStatusCodePages(context =>
                Error(context.HttpContext.Response.StatusCode, "http_error", "Status " + context.HttpContext.Response.StatusCode).ExecuteAsync(context.HttpContext));

            app.Use(async (context, next) =>
            {
                if (context.Request.Query["api_key"] != apiKey || context.Request.Headers.Authorization != "Bearer " + authToken)
                {
                    await Error(401, "unauthorized", "A valid api_key and Bearer token are required").ExecuteAsync(context);
                    return;
                }

                // One request at a time, so the handlers share the store without locks.
                await gate.WaitAsync();
                try
                {
                    await next();
                }
                finally
                {
                    gate.Release();
                }
            });

            var v2 = app.MapGroup("/v2");
            ContactListRoutes.Map(v2, store);
            EventRoutes.Map(v2, store);
            LibraryRoutes.Map(v2, store);
            return app;
        }

        public static string Now() => DateTimeOffset.UtcNow.ToString("o");

        public static IResult Json(JsonNode node, int status = 200) =>
            Results.Content(node.ToJsonString(), "application/json", statusCode: status);

        public static IResult Error(int status, string key, string message) =>
            Json(new JsonArray(new JsonObject { ["error_key"] = key, ["error_message"] = message }), status);

        public static IResult NotFound(string what) => Error(404, "not_found", what + " not found");

        public static IResult Missing(string field) => Error(400, "field_required", field + " is required");

        public static bool Has(JsonObject body, string field) =>
            body?[field] is JsonValue value && value.TryGetValue<string>(out var text) && !string.IsNullOrWhiteSpace(text);

        public static async Task<JsonNode> Body(HttpContext context)
        {
            var text = await new StreamReader(context.Request.Body).ReadToEndAsync();
            return string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text);
        }

        public static JsonArray Array(IEnumerable<JsonObject> items) => new JsonArray(items.Select(i => i.DeepClone()).ToArray());

        public static IEnumerable<JsonObject> ModifiedSince(HttpContext context, IEnumerable<JsonObject> items)
        {
            string since = context.Request.Query["modified_since"];
            if (string.IsNullOrEmpty(since))
            {
                return items;
            }

            var from = DateTimeOffset.Parse(since, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal);
            return items.Where(i => DateTimeOffset.Parse((string)i["modified_date"], CultureInfo.InvariantCulture) >= from);
        }

        /// <summary>
        /// Orders by sort_by (CREATED_DATE_DESC when absent), ties by id.
        /// </summary>
        public static IEnumerable<JsonObject> Sort(HttpContext context, IEnumerable<JsonObject> items)
        {
            string sortBy = context.Request.Query["sort_by"];
            sortBy ??= "CREATED_DATE_DESC";
            var key = sortBy.StartsWith("NAME") ? "name" : sortBy.StartsWith("MODIFIED") ? "modified_date" : "created_date";
            var sorted = items.OrderBy(i => (string)i[key], StringComparer.Ordinal).ThenBy(i => long.Parse((string)i["id"]));
            return sortBy.EndsWith("_DESC") ? sorted.Reverse() : sorted;
        }

        /// <summary>
        /// One page of limit items (50 when absent) from the offset in next; where more remain,
        /// next_link is the path from /v2/ with the same query and the next offset.
        /// </summary>
        public static IResult Page(HttpContext context, IEnumerable<JsonObject> items)
        {
            var query = context.Request.Query;
            var limit = int.TryParse(query["limit"], out var l) ? l : 50;
            var start = int.TryParse(query["next"], out var n) ? n : 0;
            var all = items.ToList();
            string nextLink = null;

            if (start + limit < all.Count)
            {
                var rest = query.Where(p => p.Key != "api_key" && p.Key != "next")
                                .Select(p => "&" + p.Key + "=" + Uri.EscapeDataString(p.Value.ToString()));
                nextLink = context.Request.Path + "?next=" + (start + limit) + string.Concat(rest);
            }

            return Json(new JsonObject
            {
                ["meta"] = new JsonObject { ["pagination"] = new JsonObject { ["next_link"] = nextLink } },
                ["results"] = Array(all.Skip(start).Take(limit))
            });
        }

        /// <summary>
        /// Create, list, get, update and delete on a collection that find picks from the route (null
        /// when a parent id is unknown). The body must hold the required field; stamp sets what only
        /// the server sets, from the stored item on update; view adds what is read from elsewhere.
        /// The delete route is left out where the API has none.
        /// </summary>
        public static void MapCrud(RouteGroupBuilder group, Store store, string path, string required,
            Func<HttpContext, Dictionary<string, JsonObject>> find, Action<HttpContext, JsonObject, JsonObject> stamp,
            Func<HttpContext, IEnumerable<JsonObject>, IResult> list, Func<HttpContext, JsonObject, JsonObject> view = null, bool delete = true)
        {
            view ??= (context, item) => item;

            group.MapPost(path, async (HttpContext context) =>
            {
                var items = find(context);
                var body = await Body(context) as JsonObject;
                if (items == null)
                {
                    return NotFound("Parent");
                }

                if (!Has(body, required))
                {
                    return Missing(required);
                }

                body["id"] = store.NewId();
                stamp(context, body, null);
                items[(string)body["id"]] = body;
                return Json(view(context, body), 201);
            });

            group.MapGet(path, (HttpContext context) =>
                find(context) is { } items ? list(context, items.Values.Select(item => view(context, item))) : NotFound("Parent"));

            group.MapGet(path + "/{id}", (HttpContext context, string id) =>
                find(context) is { } items && items.TryGetValue(id, out var item) ? Json(view(context, item)) : NotFound(id));

            group.MapPut(path + "/{id}", async (HttpContext context, string id) =>
            {
                var items = find(context);
                var body = await Body(context) as JsonObject;
                if (items == null || !items.TryGetValue(id, out var old))
                {
                    return NotFound(id);
                }

                if (!Has(body, required))
                {
                    return Missing(required);
                }

                body["id"] = id;
                stamp(context, body, old);
                items[id] = body;
                return Json(view(context, body));
            });

            if (delete)
            {
                group.MapDelete(path + "/{id}", (HttpContext context, string id) =>
                    find(context) is { } items && items.Remove(id) ? Results.NoContent() : NotFound(id));
            }
        }

        /// <summary>
        /// Copies fields from the stored item, so that a client cannot change them.
        /// </summary>
        public static void Keep(JsonObject body, JsonObject old, params string[] fields)
        {
            foreach (var field in fields)
            {
                body[field] = old[field]?.DeepClone();
            }
        }
    }
}
