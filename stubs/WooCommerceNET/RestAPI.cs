// Stand-in for RestAPI of the WooCommerceNET client library, written from the calls in 003
// (WooCommerceUpdater.cs): the shop's REST address (…/wp-json/wc/v3/) and its key and secret.
// Requests go over HttpClient with the key and secret as HTTP basic authentication; bodies are
// JSON (Newtonsoft.Json).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace WooCommerceNET
{
    public class RestAPI
    {
        private static readonly HttpClient Client = new HttpClient();

        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore
        };

        private readonly string url;
        private readonly string key;
        private readonly string secret;

        public RestAPI(string url, string key, string secret)
        {
            this.url = url.EndsWith("/") ? url : url + "/";
            this.key = key;
            this.secret = secret;
        }

        /// <summary>GETs an endpoint (e.g. "products/12"), with the parameters as query string, and gives the JSON body.</summary>
        internal Task<string> GetRaw(string endpoint, Dictionary<string, string> parameters)
        {
            string query = parameters == null || parameters.Count == 0 ? "" :
                "?" + string.Join("&", parameters.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? "")));
            return Send(new HttpRequestMessage(HttpMethod.Get, url + endpoint + query));
        }

        /// <summary>POSTs an object as JSON to an endpoint and gives the JSON body of the answer.</summary>
        internal Task<string> PostRaw(string endpoint, object item)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, url + endpoint)
            {
                Content = new StringContent(JsonConvert.SerializeObject(item, JsonSettings), Encoding.UTF8, "application/json")
            };
            return Send(request);
        }

        internal static T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, JsonSettings);
        }

        private async Task<string> Send(HttpRequestMessage request)
        {
            using (request)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Basic",
                    Convert.ToBase64String(Encoding.UTF8.GetBytes(key + ":" + secret)));
                using (HttpResponseMessage response = await Client.SendAsync(request).ConfigureAwait(false))
                {
                    string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode)
                        throw new HttpRequestException((int)response.StatusCode + " " + response.ReasonPhrase + ": " + body);
                    return body;
                }
            }
        }
    }
}
