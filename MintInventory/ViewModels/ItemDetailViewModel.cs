/*
 * Backs the item detail page: the item is passed in or loaded by ID from a navigation query, and
 * commands add the entered quantity, remove a fixed five units, or save and sync. Each stock
 * change writes the item to the data store and then pops the current page.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MintInventory.Managers;
using MintInventory.Models;
using Xamarin.Forms;
using MintInventory.Views;

namespace MintInventory.ViewModels
{
    [QueryProperty(nameof(ItemID), nameof(ItemID))]
    public partial class ItemDetailViewModel : BaseViewModel
    {
        public Command AddStockCommand { get; set; }
        public Command DeleteStockCommand { get; set; }
        public MaterialItem Item { get; set; }

        double quantity;
        public double Quantity { get => quantity; set => quantity = value; }

        //Loads the item with that MaterialID from the store
        public string ItemID
        {
            // Filled from the ItemID query parameter; int.Parse throws on text that is not a whole
            // number.
            set => LoadItem(int.Parse(value));
        }

        public ItemDetailViewModel(MaterialItem item = null)
        {
            AddStockCommand = new Command(async () => await AddStockAsync());
            DeleteStockCommand = new Command(DeleteStock);
            Item = item;
            
        }

        async void DeleteStock()
        {
            // Removal is a fixed five units, allowed only while at least five are on hand; for
            // example 7 leaves 2, while 4 shows the alert and keeps the page open.
            if (Item.OnHandQuantity >= 5)
            {
                Item.OnHandQuantity -= 5;
                await DataStore.UpdateItemAsync(Item);
                await Application.Current.MainPage.Navigation.PopAsync();
            }
            else
            {
                await Application.Current.MainPage.DisplayAlert("Alert", "Not enough stock to delete!", "OK");
            }
        }

        async void LoadItem(int id)
        {
            Item = await DataStore.GetItemAsync(id);
            // Item is a plain auto-property, so bindings see the loaded item only through this
            // explicit notification.
            OnPropertyChanged(nameof(Item));
        }

        public async Task AddStockAsync()
        {
            Item.OnHandQuantity += Quantity;
            await DataStore.UpdateItemAsync(Item);
            await Application.Current.MainPage.Navigation.PopAsync();
        }

        //Stores the item and sends all items to the server
        public async Task Save()
        {
            await DataStore.UpdateItemAsync(Item);
            await new APIManager().SyncAllOfflineItemList(new List<MaterialItem>(await DataStore.GetItemsAsync()));
        }
    }

}
