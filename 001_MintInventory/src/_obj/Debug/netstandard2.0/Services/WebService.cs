using MintInventory.Helpers;
using MintInventory.Repos;
using Newtonsoft.Json;
using System.Net.Http;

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

        public WebService()
        {
        }
    }
}
