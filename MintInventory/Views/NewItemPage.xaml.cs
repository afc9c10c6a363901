using MintInventory.Models;
using System;
using System.ComponentModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MintInventory.Views
{
    //Main add-item-to-inventory view
    [DesignTimeVisible(false)]
    public partial class NewItemPage : ContentPage
    {
        //Setup view
        public NewItemPage()
        {
            InitializeComponent();
            item = new Product();
            // Product is the context for every field except the stock panel, whose own
            // BindingContext overrides it.
            BindingContext = item;
        }

        //Click on save button
        async void Save_Clicked(object sender, EventArgs e)
        {
            //Check if all required data is available
            if (item.image == null || string.IsNullOrEmpty(item.name) || item.amount == 0.0)
            {
                // A price of 0 counts as missing, so a free product cannot be saved.
                await DisplayAlert("System", "Product is not completely defined (image, name and price are mandatory)!", "OK");
                return;
            }
            else
            {
                await DisplayAlert("System", "Product was added to inventory list", "OK");
            }
            // Only sent for a complete product. Subscribers receive this same Product instance.
            MessagingCenter.Send(this, "AddItem", item);
            await Navigation.PopModalAsync();
        }

        //Starts the scan with ZXing
        async void Scan_Clicked(System.Object sender, System.EventArgs e)
        {
            // Create zxing view
            var scanPage = new ZXingScanningPage();
            // Go to scan page
            await Navigation.PushModalAsync(scanPage);
            // Each Scan click creates a new page, so handlers do not pile up on one page.
            scanPage.OnScanResult += result =>
            {
                // One result is enough: stop analyzing before the page is popped
                scanPage.IsAnalyzing = false;
                // Has to be run on UI thread
                Device.BeginInvokeOnMainThread(async () =>
                {
                    //Got Data, do something
                    scanResult = result.Text;
                    // The scanner page is popped before desc is updated.
                    await Navigation.PopModalAsync();
                    item.abortScan = false;
                    // desc shows the product's own name and EURprice. The scanned text is kept
                    // only in scanResult.
                    desc.Text = "Product '" + item.name + "' price EUR " + item.EURprice;
                });
            };
        }

        //Logic if user aborts click
        async void Abort_Clicked(object sender, EventArgs e)
        {
            await DisplayAlert("System", "Action aborted by user", "OK");
            // This message carries no product.
            MessagingCenter.Send(this, "Abort");
            await Navigation.PopModalAsync();
        }

        //The product that is being defined
        private Product item;

        //Text of the last scanned code
        private string scanResult;
    }
}
