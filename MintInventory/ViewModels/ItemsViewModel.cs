/*
 * Holds the list of material items for the items page and feeds the same list to the search
 * handler. LoadItems reloads from the data store into a shared static list and the bound
 * collection, setting IsBusy around the work. It also listens for the "AddItem" message from the
 * new item page, checks that page's three text fields, and adds the stock through NewItemViewModel
 * before leaving the page.
 */
using MintInventory.Controls;
using MintInventory.Models;
using MintInventory.Services;
using MintInventory.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MintInventory.ViewModels
{
    public class ItemsViewModel : BaseViewModel
    {
        private ObservableCollection<MaterialItem> items;
        public ObservableCollection<MaterialItem> Items
        {
            get { return items; }
            set { items = value; }
        }
        public Command LoadItemsCommand { get; set; }
        public ItemsViewModel()
        {
            Items = new ObservableCollection<MaterialItem>();
            LoadItemsCommand = new Command(async () => await LoadItems());
            // Each instance subscribes separately, so each live instance handles every "AddItem"
            // message.
            MessagingCenter.Subscribe<NewItemPage, Product>(this, "AddItem", AddItem_OnClicked);
        }
        /// <summary>
        /// Static, so every instance and the search handler given it in InitSearchHandler share one
        /// list.
        /// </summary>
        public static List<MaterialItem> materialItems = new List<MaterialItem>();
        async Task LoadItems()
        {
            IsBusy = true;
            try
            {
                // Refilled in place: the search handler holds this list
                var loaded = await DataStore.GetItemsAsync();
                materialItems.Clear();
                materialItems.AddRange(loaded);
                Items.Clear();
                foreach (var item in materialItems)
                    Items.Add(item);
            }
            catch (Exception e)
            {

            }
            finally
            {
                // Runs even when loading throws, so the busy indicator does not stay on.
                IsBusy = false;
            }
        }

        public void InitSearchHandler(ItemSearchHandler handler)
        {
            handler.Items = materialItems;
            handler.SelectedItemNavigationTarget = typeof(ItemDetailPage);
        }

        async void AddItem_OnClicked(NewItemPage obj, Product item)
        {
            var materialName = obj.MN.Text;
            var quantity = obj.Q.Text;
            var warehouseName = obj.W.Text;


            if (string.IsNullOrEmpty(materialName) ||
                     string.IsNullOrEmpty(quantity) ||
                     string.IsNullOrEmpty(warehouseName))
            {
                await Application.Current.MainPage.DisplayAlert("Alert",
                        "Please enter all required fields.",
                            "OK");
                return;
            }
            // Quantity must parse as a whole number; "2.5" or "ten" shows the alert and nothing is
            // stored.
            if (!int.TryParse(quantity, out int parsedQuantity))
            {
                await Application.Current.MainPage.DisplayAlert("Alert",
                            "Please enter a valid number for item quantity.",
                                "OK");
                return;
            }
            await new NewItemViewModel { MaterialName = materialName, Quantity = parsedQuantity, WarehouseName = warehouseName }.AddNewStockAsync();
            await Application.Current.MainPage.Navigation.PopAsync();
         }
    }
}
