/*
 * Maps a JSON reply holding a "$id" value, the on-hand materials to download, a status code and an
 * error message.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using MintInventory.Models;

namespace MintInventory.Services
{
    public class Response
    {

        public Response()
        {
        }

        [JsonProperty("$id")]
        public string id { set; get; }

        [JsonProperty("OnHandDownloadDataList")]
        public List<MaterialItem> OnHandDownloadDataList { set; get; }

        [JsonProperty("Status")]
        public int Status { set; get; }

        [JsonProperty("Error")]
        public string Error { set; get; }

    }
}
