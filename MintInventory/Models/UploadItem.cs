/*
 * Pairs a user id with a list of counted material items.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MintInventory.Models
{
    public class UploadItem
    {
        public UploadItem()
        {
        }

        public string UserID { set; get; }

        public List<MaterialItem> OnHandCounts { set; get; }
    }
}
