using MintInventory.Controls;
using MintInventory.Helpers;
using MintInventory.Models;
using MintInventory.Models.Enums;
using MintInventory.ViewModels;
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MintInventory.Views
{
    [DesignTimeVisible(false)]
    public partial class ItemsPage : ContentPage
    {
        public ItemsPage()
        {
            InitializeComponent();
        }

        void OnItemSelected(object sender, SelectedItemChangedEventArgs args)
        {
            var item = args.SelectedItem as MaterialItem;
            if (item == null)
                return;
        }

        public void OnDelete(object sender, EventArgs e)
        {
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            (BindingContext as ItemsViewModel).InitSearchHandler(Shell.GetSearchHandler(this) as ItemSearchHandler);
        }

        void SearchContent_TextChanged(object sender, TextChangedEventArgs e)
        {
            BindingContext = App.ItemSearchViewModel;
        }

        void Handle_Unfocused(object sender, FocusEventArgs e)
        {
        }
    }
}
