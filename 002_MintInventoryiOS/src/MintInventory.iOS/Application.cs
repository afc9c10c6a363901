using UIKit;
using Foundation;

namespace MintInventory.iOS
{
    public class Application
    {
        static void Main(string[] args)
        {
        }
    }

    [Register("AppDelegate")]
    public class AppDelegate : Xamarin.Forms.Platform.iOS.FormsApplicationDelegate
    {
    }
}
