/*
 * Shows the item list bound to the shared App.ItemSearchViewModel. Each time the page appears it
 * reloads the items and hands the page's Shell search handler to the view model. Tapping an item
 * pushes its detail page, and deleting removes the item from the store and from both lists.
 */
using MintInventory.Controls;
using MintInventory.Helpers;
using MintInventory.Models;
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
            // The view model is a shared instance, so its items and state outlive this page; it
            // must be an ItemsViewModel for the casts below.
            BindingContext = App.ItemSearchViewModel;
        }

        async void OnItemSelected(object sender, SelectedItemChangedEventArgs args)
        {
            var item = args.SelectedItem as MaterialItem;
            if (item == null)
                return;

            await Navigation.PushAsync(new ItemDetailPage(new ItemDetailViewModel(item)));
            // Clearing the selection lets the same row be tapped again; the change fires this
            // handler with null, which returns early.
            ItemsListView.SelectedItem = null;
        }

        public async void OnDelete(object sender, EventArgs e)
        {
            // A context action's BindingContext is the row it belongs to, here a MaterialItem.
            var item = (MaterialItem)((MenuItem)sender).BindingContext;
            var viewModel = (ItemsViewModel)BindingContext;
            // MaterialID must have a value; a null id throws here, before either list is changed.
            await viewModel.DataStore.DeleteItemAsync(item.MaterialID.Value);
            viewModel.Items.Remove(item);
            // The item is also taken out of the static list shared across view model instances,
            // not just the bound one.
            ItemsViewModel.materialItems.Remove(item);
        }

        async void AddItem_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushModalAsync(new NewItemPage());
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            (BindingContext as ItemsViewModel).LoadItemsCommand.Execute(null);
            (BindingContext as ItemsViewModel).InitSearchHandler(Shell.GetSearchHandler(this) as ItemSearchHandler);
        }

        void SearchContent_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any text change points the page back at the shared search view model.
            BindingContext = App.ItemSearchViewModel;
        }

        void Handle_Unfocused(object sender, FocusEventArgs e)
        {
        }
    }
}
