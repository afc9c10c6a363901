/*
 * Starts the iOS app: Main hands control to UIKit with the "AppDelegate" class, which initializes
 * Xamarin.Forms and loads the shared App.
 */
using UIKit;
using Foundation;

namespace MintInventory.iOS
{
    public class Application
    {
        static void Main(string[] args)
        {
            UIApplication.Main(args, null, "AppDelegate");
        }
    }

    [Register("AppDelegate")]
    public class AppDelegate : Xamarin.Forms.Platform.iOS.FormsApplicationDelegate
    {
        public override bool FinishedLaunching(UIApplication app, NSDictionary options)
        {
            // Forms must be initialized before App is constructed.
            global::Xamarin.Forms.Forms.Init();
            LoadApplication(new App());
            return base.FinishedLaunching(app, options);
        }
    }
}
