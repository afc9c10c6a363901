using MintInventory.Helpers;
using Xamarin.Forms;

namespace MintInventory.Views
{
    public class AboutPage : ContentPage
    {
        public AboutPage()
        {
        }
    }
}
