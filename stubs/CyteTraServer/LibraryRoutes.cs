// Stand-in for the CyteTra API server: the library's summary, folders, files and trash. Folder "0"
// is the root; a file deleted to the trash keeps its record with the status DELETED.
using System.Text.Json.Nodes;

namespace CyteTraServer
{
    public static class LibraryRoutes
    {
        private static readonly string[] ImageTypes = { "JPG", "JPEG", "GIF", "PNG" };

        public static void Map(RouteGroupBuilder v2, Store store)
        {
            v2.MapGet("/library/info", (HttpContext context) =>
            {
                var files = Live(store).ToList();
                return StandIn.Json(new JsonObject
                {
                    ["image_root"] = Origin(context) + "/v2/library/files/",
                    ["max_free_file_num"] = 5000,
                    ["max_premium_space_limit"] = 1073741824,
                    ["max_upload_size_limit"] = 10485760,
                    ["usage_summary"] = new JsonObject
                    {
                        ["file_count"] = files.Count,
                        ["folder_count"] = store.Folders.Count,
                        ["image_count"] = files.Count(IsImage),
                        ["total_bytes_used"] = files.Sum(f => (long)f["size"])
                    }
                });
            });

            v2.MapPost("/library/folders", async (HttpContext context) =>
            {
                var body = await StandIn.Body(context) as JsonObject;
                if (!StandIn.Has(body, "name"))
                {
                    return StandIn.Missing("name");
                }

                // An unknown parent puts the folder under the root.
                var parentId = (string)body["parent_id"];
                var now = StandIn.Now();
                var folder = new JsonObject
                {
                    ["id"] = store.NewId(),
                    ["name"] = (string)body["name"],
                    ["parent_id"] = parentId != null && store.Folders.ContainsKey(parentId) ? parentId : "0",
                    ["created_date"] = now,
                    ["modified_date"] = now
                };
                store.Folders[(string)folder["id"]] = folder;
                return StandIn.Json(View(store, folder), 201);
            });

            v2.MapGet("/library/folders", (HttpContext context) =>
                StandIn.Page(context, StandIn.Sort(context, store.Folders.Values).Select(f => View(store, f))));

            v2.MapGet("/library/folders/{id}", (string id) =>
                store.Folders.TryGetValue(id, out var folder) ? StandIn.Json(View(store, folder)) : StandIn.NotFound(id));

            v2.MapPut("/library/folders/{id}", async (HttpContext context, string id) =>
            {
                var body = await StandIn.Body(context) as JsonObject;
                if (!store.Folders.TryGetValue(id, out var folder))
                {
                    return StandIn.NotFound(id);
                }

                if (!StandIn.Has(body, "name"))
                {
                    return StandIn.Missing("name");
                }

                var parentId = (string)body["parent_id"] ?? "0";
                if (!IsFolder(store, parentId))
                {
                    return StandIn.NotFound(parentId);
                }

                for (var ancestor = parentId; ancestor != "0"; ancestor = (string)store.Folders[ancestor]["parent_id"])
                {
                    if (ancestor == id)
                    {
                        return StandIn.Error(400, "invalid_parent", "A folder cannot move into itself");
                    }
                }

                folder["name"] = (string)body["name"];
                folder["parent_id"] = parentId;
                folder["modified_date"] = StandIn.Now();
                return Payload(context, View(store, folder));
            });

            v2.MapDelete("/library/folders/{id}", (string id) =>
            {
                if (!store.Folders.ContainsKey(id))
                {
                    return StandIn.NotFound(id);
                }

                DeleteFolder(store, id);
                return Results.NoContent();
            });

            v2.MapGet("/library/folders/{id}/files", (HttpContext context, string id) =>
                IsFolder(store, id) ? StandIn.Page(context, Live(store).Where(f => (string)f["folder_id"] == id)) : StandIn.NotFound(id));

            v2.MapPut("/library/folders/{id}/files", async (HttpContext context, string id) =>
            {
                var fileIds = (await StandIn.Body(context) as JsonArray)?.Select(n => (string)n).ToList() ?? new List<string>();
                if (!IsFolder(store, id))
                {
                    return StandIn.NotFound(id);
                }

                if (UnknownFile(store, fileIds) is { } unknown)
                {
                    return StandIn.NotFound(unknown);
                }

                var results = new JsonArray();
                foreach (var fileId in fileIds)
                {
                    store.Files[fileId]["folder_id"] = id;
                    store.Files[fileId]["modified_date"] = StandIn.Now();
                    results.Add(new JsonObject { ["id"] = fileId, ["uri"] = FileUri(context, fileId) });
                }

                return StandIn.Json(results);
            });

            v2.MapGet("/library/folders/trash/files", (HttpContext context) =>
                StandIn.Page(context, OfType(context, StandIn.Sort(context, store.Files.Values.Where(IsTrashed)))));

            v2.MapDelete("/library/folders/trash/files", () =>
            {
                foreach (var file in store.Files.Values.Where(IsTrashed).ToList())
                {
                    store.Files.Remove((string)file["id"]);
                }

                return Results.NoContent();
            });

            v2.MapPost("/library/files", async (HttpContext context) =>
            {
                var form = await context.Request.ReadFormAsync();
                var data = form.Files["data"];
                string folderId = form["folder_id"];
                if (string.IsNullOrWhiteSpace(form["file_name"]) || data == null)
                {
                    return StandIn.Missing(data == null ? "data" : "file_name");
                }

                if (!IsFolder(store, folderId))
                {
                    return StandIn.NotFound(folderId);
                }

                var id = store.NewId();
                var now = StandIn.Now();
                store.Files[id] = new JsonObject
                {
                    ["id"] = id,
                    ["name"] = form["file_name"].ToString(),
                    ["description"] = form["description"].ToString(),
                    ["folder_id"] = folderId,
                    ["file_type"] = form["file_type"].ToString(),
                    ["source"] = form["source"].ToString(),
                    ["size"] = data.Length,
                    ["status"] = "ACTIVE",
                    ["url"] = FileUri(context, id),
                    ["created_date"] = now,
                    ["modified_date"] = now
                };

                context.Response.Headers.Location = FileUri(context, id);
                return Results.StatusCode(201);
            });

            v2.MapGet("/library/files", (HttpContext context) =>
            {
                string source = context.Request.Query["source"];
                var files = Live(store).Where(f => source is null or "ALL" || (string)f["source"] == source);
                return StandIn.Page(context, OfType(context, StandIn.Sort(context, files)));
            });

            v2.MapGet("/library/files/uploadstatus/{ids}", (string ids) =>
            {
                var fileIds = ids.Split(',');
                if (UnknownFile(store, fileIds) is { } unknown)
                {
                    return StandIn.NotFound(unknown);
                }

                return StandIn.Json(new JsonArray(fileIds.Select(f => (JsonNode)new JsonObject
                {
                    ["file_id"] = f,
                    ["status"] = store.Files[f]["status"]?.DeepClone(),
                    ["description"] = IsTrashed(store.Files[f]) ? "In the trash" : "Upload complete"
                }).ToArray()));
            });

            v2.MapGet("/library/files/{id}", (string id) =>
                store.Files.TryGetValue(id, out var file) ? StandIn.Json(file) : StandIn.NotFound(id));

            v2.MapPut("/library/files/{id}", async (HttpContext context, string id) =>
            {
                var body = await StandIn.Body(context) as JsonObject;
                if (!store.Files.TryGetValue(id, out var file))
                {
                    return StandIn.NotFound(id);
                }

                var folderId = (string)body?["folder_id"];
                if (folderId != null && !IsFolder(store, folderId))
                {
                    return StandIn.NotFound(folderId);
                }

                // Fields the body leaves null keep their values.
                foreach (var field in new[] { "folder_id", "name", "description" })
                {
                    if (body?[field] is { } value)
                    {
                        file[field] = value.DeepClone();
                    }
                }

                file["modified_date"] = StandIn.Now();
                return Payload(context, file);
            });

            v2.MapDelete("/library/files/{ids}", (string ids) =>
            {
                var fileIds = ids.Split(',');
                if (UnknownFile(store, fileIds) is { } unknown)
                {
                    return StandIn.NotFound(unknown);
                }

                foreach (var fileId in fileIds)
                {
                    store.Files[fileId]["status"] = "DELETED";
                    store.Files[fileId]["modified_date"] = StandIn.Now();
                }

                return Results.NoContent();
            });
        }

        private static string Origin(HttpContext context) => context.Request.Scheme + "://" + context.Request.Host;

        private static string FileUri(HttpContext context, string id) => Origin(context) + "/v2/library/files/" + id;

        private static bool IsFolder(Store store, string id) => id == "0" || (id != null && store.Folders.ContainsKey(id));

        private static string UnknownFile(Store store, IEnumerable<string> fileIds) => fileIds.FirstOrDefault(f => !store.Files.ContainsKey(f));

        private static bool IsTrashed(JsonObject file) => (string)file["status"] == "DELETED";

        private static bool IsImage(JsonObject file) => ImageTypes.Contains((string)file["file_type"]);

        private static IEnumerable<JsonObject> Live(Store store) => store.Files.Values.Where(f => !IsTrashed(f));

        private static IEnumerable<JsonObject> OfType(HttpContext context, IEnumerable<JsonObject> files) => (string)context.Request.Query["type"] switch
        {
            "IMAGES" => files.Where(IsImage),
            "DOCUMENTS" => files.Where(f => !IsImage(f)),
            _ => files
        };

        /// <summary>
        /// include_payload=true answers with the item; otherwise the answer has no body.
        /// </summary>
        private static IResult Payload(HttpContext context, JsonObject item) =>
            context.Request.Query["include_payload"] == "true" ? StandIn.Json(item) : Results.NoContent();

        /// <summary>
        /// A folder's subfolders go with it, and its files go to the trash.
        /// </summary>
        private static void DeleteFolder(Store store, string id)
        {
            foreach (var child in store.Folders.Values.Where(f => (string)f["parent_id"] == id).ToList())
            {
                DeleteFolder(store, (string)child["id"]);
            }

            foreach (var file in Live(store).Where(f => (string)f["folder_id"] == id).ToList())
            {
                file["status"] = "DELETED";
            }

            store.Folders.Remove(id);
        }

        private static JsonObject View(Store store, JsonObject folder)
        {
            var id = (string)folder["id"];
            var view = folder.DeepClone().AsObject();
            view["level"] = Level(store, folder);
            view["item_count"] = Live(store).Count(f => (string)f["folder_id"] == id);
            view["children"] = new JsonArray(store.Folders.Values.Where(f => (string)f["parent_id"] == id).Select(f => (JsonNode)View(store, f)).ToArray());
            return view;
        }

        private static int Level(Store store, JsonObject folder) =>
            store.Folders.TryGetValue((string)folder["parent_id"], out var parent) ? Level(store, parent) + 1 : 1;
    }
}
