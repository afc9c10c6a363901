using Xamarin.Forms;

namespace MintInventory.Views
{
    // MainPageMaster as its XAML builds it: a Logout button
    public partial class MainPageMaster
    {
        void InitializeComponent()
        {
            var logout = new Button { Text = "Logout" };
            logout.Clicked += Logout_Clicked;
            Content = new StackLayout { Children = { logout } };
        }
    }
}
