using System.Collections.Generic;
using System.Linq;
using MintInventory.Views;
using Xamarin.Forms;

namespace MintInventory.Models
{
    // The app's inventory list of products, filled from NewItemPage's "AddItem" message; read by the Sales and CSV-Export screens
    public class InventoryClass
    {
        /// <summary>
        /// ToCsv doubles quotes in names. For example, a product Ab"c at amount 2.5 becomes the
        /// line "Ab""c",2.50.
        /// </summary>
        public List<Product> Products { get; } = new List<Product>();

        public InventoryClass()
        {
            // Every "AddItem" message appends, so a product sent twice is listed twice.
            MessagingCenter.Subscribe<NewItemPage, Product>(this, "AddItem", (page, product) => Products.Add(product));
        }

        //A header line, then one line per product with its name and price
        public string ToCsv() => string.Join("\n", new[] { "Name,Price EUR" }
            .Concat(Products.Select(p => $"\"{p.name.Replace("\"", "\"\"")}\",{p.EURprice}")));
    }
}
