using MintInventory.Models;
using MintInventory.Views;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace MintInventory.Views
{
    //The menu of the settings screen
    [DesignTimeVisible(false)]
    public partial class MenuPage : ContentPage
    {
        //Initialze all menu elements
        public MenuPage()
        {
            //Required
            InitializeComponent();
            //Create all menu items and add them to the settings menu
            menuItems = new List<HomeMenuItem>
            {
                new HomeMenuItem {Id = MenuItemType.Sales, Title="Sales", Icon=Graphics.sales},
                new HomeMenuItem {Id = MenuItemType.Export, Title="CSV-Export", Icon=Graphics.csv}
            };
            // Must come after InitializeComponent, which creates forms_menu_list.
            forms_menu_list.ItemsSource = menuItems;
            //Register all menu elements for click event
            forms_menu_list.ItemSelected += async (sender, e) =>
            {
                // Clearing the selection below fires this handler again with null.
                if (e.SelectedItem == null) return;
                // NavigateFromMenu takes the enum's int value.
                var id = (int)((HomeMenuItem)e.SelectedItem).Id;
                // RootPage is null when MainPage is not an AppShell, and this line then throws.
                await RootPage.NavigateFromMenu(id);
                forms_menu_list.SelectedItem = null;
            };
        }

        //The shell that opens the menu's pages
        AppShell RootPage => Application.Current.MainPage as AppShell;

        //All menu items
        private List<HomeMenuItem> menuItems;
    }
}
