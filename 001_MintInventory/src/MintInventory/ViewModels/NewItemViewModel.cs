using System;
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
    }
}
