/*
 * Adds or removes stock for an item identified by its material name and warehouse name. Both
 * operations fetch all items from the data store, take the first exact match, change its on-hand
 * quantity by Quantity and write it back; adding creates an item when none matches, while removing
 * refuses when there is no match or too little stock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using MintInventory.Models;

namespace MintInventory.ViewModels
{
    public partial class NewItemViewModel : BaseViewModel
    {
        public Command AddStockCommand { get; set; }
        public Command DeleteStockCommand { get; set; }
        public MaterialItem Item { get; set; }

        double quantity;
        public double Quantity { get => quantity; set => quantity = value; }

        string materialName = "";
        public string MaterialName { get => materialName; set => materialName = value; }

        string warehouseName = "";
        public string WarehouseName { get => warehouseName; set => warehouseName = value; }

        public NewItemViewModel()
        {
            AddStockCommand = new Command(async () => await AddNewStockAsync());
            DeleteStockCommand = new Command(async () => await RemoveOldStockAsync());
            
        }

        //Adds Quantity to the item of that name and warehouse, or adds a new item
        public async Task AddNewStockAsync()
        {
            var items = await DataStore.GetItemsAsync();
            // A new item copies the agency of the first stored item (null if the store is empty)
            // and takes one past the highest MaterialID; with IDs 3 and 7 it gets 8, and an empty
            // store gives null ?? 0, so 1.
            var item = FindItem(items) ?? new MaterialItem
            {
                AgencyID = items.FirstOrDefault()?.AgencyID,
                MaterialID = (items.Max(i => i.MaterialID) ?? 0) + 1,
                MaterialName = MaterialName,
                WarehouseName = WarehouseName,
                OnHandQuantity = 0,
            };
            item.OnHandQuantity += Quantity;
            await DataStore.UpdateItemAsync(item);
        }

        //Takes Quantity off the item of that name and warehouse
        public async Task RemoveOldStockAsync()
        {
            var item = FindItem(await DataStore.GetItemsAsync());
            if (item == null || item.OnHandQuantity < Quantity)
            {
                await Application.Current.MainPage.DisplayAlert("Alert", "Not enough stock to remove!", "OK");
                return;
            }
            item.OnHandQuantity -= Quantity;
            await DataStore.UpdateItemAsync(item);
        }

        MaterialItem FindItem(IEnumerable<MaterialItem> items)
        {
            // Comparison uses string equality, so differences in case or spacing count as
            // different items.
            return items.FirstOrDefault(i => i.MaterialName == MaterialName && i.WarehouseName == WarehouseName);
        }
    }
}
