// Stands in for the WooCommerce shop that WooCommerceUpdater sends products to, at
// <shop URL>/wp-json/wc/v3/: the products, products/categories and orders resources, as JSON,
// kept in woocommerce/<resource>.json in the data folder. Lists are paged (page, per_page) and
// orders can be filtered by status; a new item gets the next id; an update replaces the fields it
// sends. Credentials are not checked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MenuServer
{
    public class WooCommerce
    {
        private readonly string folder;
        private readonly object sync = new object();

        public WooCommerce(string folder)
        {
            this.folder = folder;
        }

        private string FileOf(string resource)
        {
            return Path.Combine(folder, resource.Replace('/', '_') + ".json");
        }

        private JArray Load(string resource)
        {
            string file = FileOf(resource);
            return File.Exists(file) ? JArray.Parse(File.ReadAllText(file, Encoding.UTF8)) : new JArray();
        }

        private void Save(string resource, JArray items)
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(FileOf(resource), items.ToString(Formatting.Indented), Encoding.UTF8);
        }

        public void Serve(HttpListenerContext context, string[] path, Dictionary<string, string> query)
        {
            string resource;
            string id = null;
            if (path.Length >= 2 && path[0] == "products" && path[1] == "categories")
            {
                resource = "products/categories";
                id = path.Length == 3 ? path[2] : null;
                if (path.Length > 3) { NotFound(context); return; }
            }
            else if ((path[0] == "products" || path[0] == "orders") && path.Length <= 2)
            {
                resource = path[0];
                id = path.Length == 2 ? path[1] : null;
            }
            else
            {
                NotFound(context);
                return;
            }

            // DELETE is not handled and falls through to the 405 answer, whereas the real
            // WooCommerce API deletes or trashes the item.
            string method = context.Request.HttpMethod.ToUpperInvariant();
            lock (sync)
            {
                JArray items = Load(resource);
                if (id == null && method == "GET")
                    List(context, items, query);
                else if (id == null && method == "POST")
                    Create(context, resource, items, Body(context));
                else if (id != null && method == "GET")
                {
                    JObject item = Find(items, id);
                    if (item == null) NotFound(context); else Json(context, 200, item);
                }
                else if (id != null && (method == "PUT" || method == "POST" || method == "PATCH"))
                {
                    JObject item = Find(items, id);
                    if (item == null) { NotFound(context); return; }
                    JObject changes = Body(context);
                    changes.Remove("id");
                    // Arrays in the body replace the stored arrays whole, so a meta_data list sent
                    // without an existing entry drops that entry here; the real API keeps meta
                    // entries the request does not mention.
                    item.Merge(changes, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace, MergeNullValueHandling = MergeNullValueHandling.Merge });
                    // Only date_modified is written, in UTC; the real API also gives
                    // date_modified_gmt and reports date_modified in the site's time zone.
                    item["date_modified"] = DateTime.UtcNow.ToString("s");
                    Save(resource, items);
                    Json(context, 200, item);
                }
                else
                    HttpServer.Text(context.Response, 405, "Method not allowed");
            }
        }

        private static JObject Body(HttpListenerContext context)
        {
            return JObject.Parse(new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd());
        }

        private static JObject Find(JArray items, string id)
        {
            int n;
            if (!int.TryParse(id, out n))
                return null;
            return items.OfType<JObject>().FirstOrDefault(i => (int?)i["id"] == n);
        }

        private static void List(HttpListenerContext context, JArray items, Dictionary<string, string> query)
        {
            IEnumerable<JObject> selected = items.OfType<JObject>();
            string status;
            if (query.TryGetValue("status", out status) && status != "" && status != "any")
                selected = selected.Where(i => (string)i["status"] == status);
            List<JObject> all = selected.ToList();
            int page = 1, perPage = 10;
            string value;
            if (query.TryGetValue("page", out value)) int.TryParse(value, out page);
            if (query.TryGetValue("per_page", out value)) int.TryParse(value, out perPage);
            if (page < 1 || perPage < 1 || perPage > 100)
            {
                HttpServer.Text(context.Response, 400, "{\"code\":\"rest_invalid_param\",\"message\":\"Invalid page or per_page.\"}", "application/json; charset=utf-8");
                return;
            }
            context.Response.Headers.Set("X-WP-Total", all.Count.ToString());
            context.Response.Headers.Set("X-WP-TotalPages", ((all.Count + perPage - 1) / perPage).ToString());
            Json(context, 200, new JArray(all.Skip((page - 1) * perPage).Take(perPage)));
        }

        private void Create(HttpListenerContext context, string resource, JArray items, JObject item)
        {
            int next = items.OfType<JObject>().Select(i => (int?)i["id"] ?? 0).DefaultIfEmpty(0).Max() + 1;
            item["id"] = next;
            string now = DateTime.UtcNow.ToString("s");
            item["date_created"] = now;
            item["date_modified"] = now;
            if (resource == "products")
            {
                if (item["status"] == null) item["status"] = "publish";
                if (item["type"] == null) item["type"] = "simple";
                if (item["meta_data"] == null) item["meta_data"] = new JArray();
                if (item["categories"] == null) item["categories"] = new JArray();
                if (item["images"] == null) item["images"] = new JArray();
            }
            else if (resource == "products/categories")
            {
                // The slug is only lowercased with spaces turned into hyphens; WordPress also
                // strips other characters and makes the slug unique, adding a suffix on a clash.
                if (item["slug"] == null || (string)item["slug"] == "")
                    item["slug"] = ((string)item["name"] ?? "").Trim().ToLowerInvariant().Replace(' ', '-');
                if (item["parent"] == null) item["parent"] = 0;
            }
            else if (item["status"] == null)
                item["status"] = "pending";
            items.Add(item);
            Save(resource, items);
            Json(context, 201, item);
        }

        private static void NotFound(HttpListenerContext context)
        {
            HttpServer.Text(context.Response, 404, "{\"code\":\"woocommerce_rest_invalid_id\",\"message\":\"Invalid ID.\",\"data\":{\"status\":404}}", "application/json; charset=utf-8");
        }

        private static void Json(HttpListenerContext context, int status, JToken body)
        {
            HttpServer.Text(context.Response, status, body.ToString(Formatting.None), "application/json; charset=utf-8");
        }
    }
}
