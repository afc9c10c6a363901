/*
 * Sends HTTP requests to a base URL plus an action path and returns the reply body as text. The
 * four public verbs all pass through one private sender. A single HttpClient with a 30-second
 * timeout is built per instance and reused for each call. WebServiceUrls holds the action paths
 * for on-hand download and upload and for login checks.
 */
using MintInventory.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace MintInventory.Services
{
    public class WebServiceUrls
    {
        public const string DownloadOnHandList = "OnHand/DownloadOnHandList";
        public const string UploadOnHandCounts = "OnHand/UploadOnHandCounts";
        public const string ValidateLoginUser = "User/ValidateLoginUser";
    }
    internal class WebService : IWebService
    {
        private const int TIMEOUT = 30;
        private readonly HttpClient client;

        public WebService()
        {
            // Requests that run past TIMEOUT seconds are cancelled and surface as an exception.
            client = new HttpClient { Timeout = TimeSpan.FromSeconds(TIMEOUT) };
        }

        public Task<string> GetAsync<T>(string BaseUrl, string action, Dictionary<string, string> parameters) =>
            SendAsync(HttpMethod.Get, BaseUrl, action, parameters);

        public Task<string> PostAsync<T>(string BaseUrl, string action, Dictionary<string, string> parameters) =>
            SendAsync(HttpMethod.Post, BaseUrl, action, parameters);

        public Task<string> PutAsync<T>(string BaseUrl, string action, Dictionary<string, string> parameters) =>
            SendAsync(HttpMethod.Put, BaseUrl, action, parameters);

        public Task<string> DeleteAsync<T>(string BaseUrl, string action, Dictionary<string, string> parameters) =>
            SendAsync(HttpMethod.Delete, BaseUrl, action, parameters);

        //Sends the parameters as a form (POST, PUT) or in the query (GET, DELETE) and returns the reply's text
        private async Task<string> SendAsync(HttpMethod method, string baseUrl, string action, Dictionary<string, string> parameters)
        {
            // A null dictionary becomes an empty form, so a GET then ends in a bare "?".
            var form = new FormUrlEncodedContent(parameters ?? new Dictionary<string, string>());
            var hasBody = method == HttpMethod.Post || method == HttpMethod.Put;
            // The parts are joined as they are, so baseUrl needs its trailing slash: "base/" with
            // DownloadOnHandList and {id: 5} gives "base/OnHand/DownloadOnHandList?id=5".
            var url = baseUrl + action + (hasBody ? "" : "?" + await form.ReadAsStringAsync());
            var request = new HttpRequestMessage(method, url) { Content = hasBody ? form : null };
            using (var response = await client.SendAsync(request))
            {
                // The body is read before the status check so that the server's text ends up in
                // the exception, as in "404 Not Found: ...".
                var text = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                    throw new HttpRequestException($"{(int)response.StatusCode} {response.ReasonPhrase}: {text}");
                return text;
            }
        }
    }
}
