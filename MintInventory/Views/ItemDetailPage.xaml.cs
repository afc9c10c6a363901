/*
 * Hosts the edit screen for one item. The page either receives a ready view model, as ItemsPage
 * does for a tapped item, or creates an empty one itself. Shell route navigation uses the
 * parameterless form. Save hands off to the view model, and Cancel goes back one level.
 */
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
    public partial class ItemDetailPage : ContentPage
    {
        public ItemDetailPage(ItemDetailViewModel viewModel)
        {
            InitializeComponent();
            BindingContext = viewModel;
        }

        public ItemDetailPage()
        {
            InitializeComponent();
            BindingContext = new ItemDetailViewModel();
        }

        async void Save_Clicked(object sender, EventArgs e)
        {
            // Assumes BindingContext is still an ItemDetailViewModel; any other context makes the
            // cast throw.
            await ((ItemDetailViewModel)BindingContext).Save();
        }

        async void Cancel_Clicked(object sender, EventArgs e)
        {
            // ".." navigates back one page in the Shell stack.
            await Shell.Current.GoToAsync("..");
        }
    }
}
