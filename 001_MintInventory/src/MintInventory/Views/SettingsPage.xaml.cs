using MintInventory.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MintInventory.Views
{
    //Main settings page class
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : ContentPage
    {
        //Setup view
        public SettingsPage()
        {
            //Required
            InitializeComponent();
            //Load internal inventory list
            inventoryList = DependencyService.Get<InventoryClass>();
        }

        //Internal inventory list
        private InventoryClass inventoryList;
    }
}
