/*
 * Wraps the calls to the server through IWebService. Login and ForgotPassword go to one base path,
 * and the inventory calls go to another. Both paths are rebuilt from Settings.Default.ServerUrl
 * each time they are read. Every request passes its values as a string dictionary. Only
 * DownloadOnHandList parses the reply; the other calls return the raw text.
 */
using MintInventory.Models;
using MintInventory.Services;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MintInventory.Managers
{
    class APIManager
    {
        private IWebService webService;
        /// <summary>
        /// The URL is plain concatenation, so ServerUrl must end with a separator: "X/" gives
        /// "X/InventoryAPI/api/". A changed setting takes effect on the next call.
        /// </summary>
        static string BaseUrl => Settings.Default.ServerUrl + "InventoryAPI/api/";
        static string LoginBaseUrl => Settings.Default.ServerUrl + "ECMAPI/api/";

        public APIManager()
        {
            webService = new WebService();
        }

        public async Task<string> Login(string password, string userName)
        {
            var param = new Dictionary<string, string>
            {
                { "password", password},
                { "username", userName},
            };

            // Returns the response text as-is, with no parsing.
            return await webService.PostAsync<string>(LoginBaseUrl, "Login", param);
        }

        public async Task<string> ForgotPassword(string userName)
        {
            var param = new Dictionary<string, string>
            {
                { "username", userName},
            };

            return await webService.PostAsync<string>(LoginBaseUrl, "ForgotPassword", param);
        }

        public async Task<Response> DownloadOnHandList(string userName)
        {
            var param = new Dictionary<string, string>
            {
                { "username", userName},
            };

            // GetAsync returns a string whatever its type argument is, so the JSON is parsed into
            // Response on the next line.
            var result = await webService.GetAsync<Response>(BaseUrl, WebServiceUrls.DownloadOnHandList, param);
            return JsonConvert.DeserializeObject<Response>(result);
        }

        public async Task<string> SyncAllOfflineItemList(List<MaterialItem> materialItems)
        {
            var param = new Dictionary<string, string>
            {
                { "Items", JsonConvert.SerializeObject(materialItems)},

            };

            return await webService.PostAsync<string>(BaseUrl, "MaterialItems/SyncManagers", param);
        }
    }
}
