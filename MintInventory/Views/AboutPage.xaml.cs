/*
 * Builds the about page in code. It binds the page title and a button command to a new
 * AboutViewModel and shows a short description label above the button.
 */
using MintInventory.Helpers;
using MintInventory.ViewModels;
using Xamarin.Forms;

namespace MintInventory.Views
{
    public class AboutPage : ContentPage
    {
        public AboutPage()
        {
            BindingContext = new AboutViewModel();
            // The binding paths are strings resolved at runtime, so a misspelled property leaves
            // the title blank instead of failing to build.
            this.SetBinding(TitleProperty, "Title");
            var learnMore = new Button { Text = "Learn more", BackgroundColor = Graphics.Theme.navBar };
            learnMore.SetBinding(Button.CommandProperty, "OpenWebCommand");
            Content = new StackLayout
            {
                Children =
                {
                    new Label { Text = "MintInventory keeps your stock on hand: items, sales and CSV export.", TextColor = Graphics.Theme.text },
                    learnMore,
                }
            };
        }
    }
}
