using System.IO;
using MintInventory.Models;
using Xamarin.Essentials;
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
            //Export the inventory list as CSV to the app's data folder
            var path = Path.Combine(FileSystem.AppDataDirectory, "inventory.csv");
            // The export runs only when the page is constructed. Changes made later are missing
            // until a new page is built.
            var csv = inventoryList.ToCsv();
            // Overwrites any earlier inventory.csv.
            File.WriteAllText(path, csv);
            FilePath.Text = path;
            CsvText.Text = csv;
        }

        //Internal inventory list
        private InventoryClass inventoryList;
    }
}
