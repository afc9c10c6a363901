/*
 * Sets up the app: registers its services, creates the shared item view model only once across all
 * App instances, and shows AppShell.
 */
using MintInventory.CommonServices;
using MintInventory.Models;
using MintInventory.Services;
using MintInventory.ViewModels;
using Xamarin.Forms;

namespace MintInventory
{
    public class App : Application
    {
        public static bool IsAddNewItemEnabledInItemDetailPage { get; set; }

        //The view model of the item list and its search
        public static ItemsViewModel ItemSearchViewModel { get; private set; }

        public App()
        {
            DependencyService.Register<MockDataStore>();
            DependencyService.Register<UserDialogService>();
            DependencyService.Register<InventoryClass>();
            // Getting the instance now creates it, so its AddItem subscription is in place before
            // any product is saved.
            DependencyService.Get<InventoryClass>();
            if (ItemSearchViewModel == null)
                ItemSearchViewModel = new ItemsViewModel();

            MainPage = new AppShell();
        }
    }
}
