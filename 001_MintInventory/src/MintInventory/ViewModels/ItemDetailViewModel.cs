using System;
using MintInventory.Models;
using Xamarin.Forms;
using MintInventory.Views;

namespace MintInventory.ViewModels
{
    public partial class ItemDetailViewModel : BaseViewModel
    {
        public Command AddStockCommand { get; set; }
        public Command DeleteStockCommand { get; set; }
        public MaterialItem Item { get; set; }

        double quantity;
        public double Quantity { get => quantity; set => quantity = value; }

        public ItemDetailViewModel(MaterialItem item = null)
        {
            AddStockCommand = new Command(async () => await AddStockAsync());
            DeleteStockCommand = new Command(DeleteStock);
            Item = item;
            
        }

        async void DeleteStock()
        {
            if (Item.Quantity >= 5)
            {
                Item.Quantity -= 5;
                await Application.Current.MainPage.Navigation.PopAsync();
            }
            else
            {
                await Application.Current.MainPage.DisplayAlert("Alert", "Not enough stock to delete!", "OK");
            }
        }
    }

}
