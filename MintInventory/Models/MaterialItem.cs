/*
 * Describes one counted material with nullable ids and quantities, and adds a case-insensitive
 * name filter over lists of such items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace MintInventory.Models
{
    public class MaterialItem
    {
        public MaterialItem()
        {
        }

        public int? AgencyID { set; get; }

        public int? MaterialID { set; get; }

        public string MaterialName { set; get; }

        public int? WareHouseID { set; get; }

        /// <summary>
        /// Falls back to an empty string whenever WarehouseName is null or empty, so this never
        /// returns null.
        /// </summary>
        public string Warehouse { get => !string.IsNullOrEmpty(WarehouseName) ? WarehouseName : ""; }

        public string WarehouseName { set; get; }

        public double? OnHandQuantity { set; get; }

        public int? CountedQuantity { set; get; }

        public string CountedDate { set; get; }

        public string Unit { set; get; }

        public string BarCode { set; get; }
    }

    public static class MaterialItemExtensions
    {
        //The items whose name contains the query, ignoring case
        public static List<MaterialItem> Filter(this IEnumerable<MaterialItem> items, string query)
        {
            // A null MaterialName yields a null index, and null >= 0 is false, so such items drop
            // out; an empty query matches every other item, and "bolt" keeps "Hex Bolt".
            return items.Where(item => item.MaterialName?.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
        }
    }
}
