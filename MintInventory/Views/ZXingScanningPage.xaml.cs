using Xamarin.Forms.Xaml;
using ZXing;
using ZXing.Net.Mobile.Forms;

namespace MintInventory.Views
{
    // Scanner page based on the ZXing.Net.Mobile library
    public partial class ZXingScanningPage : ZXingScannerPage
    {
        public ZXingScanningPage()
        {
            // Other handlers can still subscribe. NewItemPage adds its own after pushing this
            // page.
            OnScanResult += Handle_OnScanResult;
        }

        public void Handle_OnScanResult(Result result)
        {
            scanResult = result;
        }

        //Required when page becomes visible
        //Makes the scan page to work on iPad/iPhone
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Analysis starts only once the page is visible.
            IsAnalyzing = true;
        }

        //Required when page becomes unvisible
        //Makes the scan page to work on iPad/iPhone
        protected override void OnDisappearing()
        {
            // Errors here are swallowed so that base.OnDisappearing always runs.
            try { IsAnalyzing = false; } catch { }
            base.OnDisappearing();
        }

        private Result scanResult;
    }
}
