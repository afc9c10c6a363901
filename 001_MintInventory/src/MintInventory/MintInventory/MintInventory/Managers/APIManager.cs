using MintInventory.Models;
using MintInventory.Models.Request;
using MintInventory.Models.Response;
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
        const string BaseUrl = "https://inventory-api.example/InventoryAPI/api/";
        const string LoginBaseUrl = "https://inventory-api.example/ECMAPI/api/";

        public APIManager()
        {
        }

        public async Task<string> Login(string password, string userName)
        {
            var param = new Dictionary<string, string>
            {
                { "password", password},
                { "username", userName},
            };

            var result = await webService.PostAsync<string>(LoginBaseUrl, "Login", param);
            return result;
        }

        public async Task<string> GetAllOfflineItemList(List<MaterialItem> materialItems)
        {
            var param = new Dictionary<string, string>
            {
                { "Items", JsonConvert.SerializeObject(materialItems)},

            };

            var result = await webService.PostAsync<string>(BaseUrl, "MaterialItems/SyncManagers", param);
            return result;
        }
    }
}
