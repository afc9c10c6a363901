using MintInventory.Views;
using Xamarin.Forms;

namespace MintInventory
{
    // AppShell as its XAML builds it: LoginPage first, kept out of the flyout, then Items, Settings, About and Logout
    public partial class AppShell
    {
        /// <summary>
        /// LoginPage is the first item, so the shell opens on it.
        /// </summary>
        void InitializeComponent()
        {
            Items.Add(new ShellContent { Title = "Login", Route = "LoginPage", FlyoutItemIsVisible = false, ContentTemplate = new DataTemplate(typeof(LoginPage)) });
            Items.Add(new ShellContent { Title = "Items", Route = "ItemsPage", ContentTemplate = new DataTemplate(typeof(ItemsPage)) });
            Items.Add(new ShellContent { Title = "Settings", Route = "MenuPage", ContentTemplate = new DataTemplate(typeof(MenuPage)) });
            Items.Add(new ShellContent { Title = "About", Route = "AboutPage", ContentTemplate = new DataTemplate(typeof(AboutPage)) });
            Items.Add(new MenuItem { Text = "Logout", Command = new Command(Logout) });
        }
    }
}
