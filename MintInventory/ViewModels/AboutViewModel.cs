/*
 * Sets the page title and exposes a command that opens a fixed web page in the device browser,
 * dispatched onto the main thread.
 */
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MintInventory.ViewModels
{
    public class AboutViewModel : BaseViewModel
    {
        public AboutViewModel()
        {
            Title = "About";

            OpenWebCommand = new Command(() => Device.BeginInvokeOnMainThread(() =>
            {
                Browser.OpenAsync("https://aka.ms/xamarin-quickstart");
            }));
        }

        public ICommand OpenWebCommand { get; }
    }
}
