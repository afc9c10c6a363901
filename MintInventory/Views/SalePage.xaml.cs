using MintInventory.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

//Main sale screen class
namespace MintInventory.Views
{
    public partial class SalePage : ContentPage
    {
        //Setup view
        public SalePage()
        {
            //Required
            InitializeComponent();
            //Load internal inventory list
            inventoryList = DependencyService.Get<InventoryClass>();
            // By default DependencyService.Get returns one global instance, so Sales and CSV
            // export share a single list.
            BindingContext = inventoryList;
        }

        //Internal inventory list
        private InventoryClass inventoryList;
    }
}
