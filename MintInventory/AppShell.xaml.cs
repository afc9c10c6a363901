/*
 * Sets up the app's Shell: it builds the XAML layout, registers the item detail route for
 * query-based navigation, and moves between pages. Menu ids are cast to MenuItemType, so only the
 * Sales and Export values open a page. Logout jumps to the login route.
 */
using System;
using System.Threading.Tasks;
using MintInventory.Models;
using MintInventory.Views;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MintInventory
{
    public partial class AppShell : Xamarin.Forms.Shell
    {
        public AppShell()
        {
            InitializeComponent();
            RegisterRoutes();
        }


        void RegisterRoutes()
        {
            // Without this registration, GoToAsync calls that start with Routes.ItemDetailPage,
            // such as the one in ItemSearchHandler, could not resolve to a page.
            Routing.RegisterRoute(Routes.ItemDetailPage, typeof(ItemDetailPage));
        }

        //Opens the settings menu's entry
        public async Task NavigateFromMenu(int id)
        {
            // The int is cast without a range check, so Browse, About or any unknown number
            // matches no case and nothing happens.
            switch ((MenuItemType)id)
            {
                case MenuItemType.Sales:
                    await Navigation.PushAsync(new SalePage());
                    break;
                case MenuItemType.Export:
                    await Navigation.PushAsync(new SettingsPage());
                    break;
            }
        }

        private async void Logout()
        {
            // The leading "///" makes this an absolute route, so the current navigation stack is
            // replaced rather than pushed onto.
            await Shell.Current.GoToAsync("///LoginPage");
        }
    }
}
