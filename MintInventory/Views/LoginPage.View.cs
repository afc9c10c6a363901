/*
 * Builds the login view, binding entries and buttons to the view model and placing the shared
 * Loading indicator last.
 */
using MintInventory.CommonServices;
using MintInventory.Controls;
using MintInventory.Helpers;
using Xamarin.Forms;

namespace MintInventory.Views
{
    // LoginPage as its XAML builds it: logo, user name, password, Login, Forgot password? and the loading indicator
    public partial class LoginPage
    {
        void InitializeComponent()
        {
            var logo = new Image { Source = (ImageSource)new ImageResourceExtension { Source = "MintInventory.logo.png" }.ProvideValue(null) };
            var userName = new TextBox();
            userName.SetBinding(Entry.TextProperty, "UserName");
            var password = new TextBox { IsPassword = true };
            password.SetBinding(Entry.TextProperty, "Password");
            var login = new Button { Text = "Login", BackgroundColor = Graphics.Theme.navBar };
            login.SetBinding(Button.CommandProperty, "LoginCommand");
            var forgotPassword = new Button { Text = "Forgot password?" };
            forgotPassword.SetBinding(Button.CommandProperty, "ForgotPasswordCommand");
            Content = new StackLayout { Children = { logo, userName, password, login, forgotPassword, Loading.Instance } };
        }
    }
}
