/*
 * Defines a content page with no content or behavior of its own.
 */
using Xamarin.Forms;

namespace MintInventory.Views
{
    public class LogOutPage : ContentPage
    {
        public LogOutPage()
        {

        }
    }
}
