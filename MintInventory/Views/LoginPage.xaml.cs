/*
 * Shows the login screen with a LoginViewModel that holds a reference to this page. A button click
 * switches the app into the Shell.
 */
using System;
using MintInventory.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MintInventory.Views
{
    public partial class LoginPage : ContentPage
    {
        public LoginPage()
        {
            InitializeComponent();
            BindingContext = new LoginViewModel(this);
        }

        internal void Button_OnClicked(object sender, EventArgs e)
        {
            // The new AppShell must become MainPage first, so that Shell.Current refers to it when
            // the next line navigates.
            Application.Current.MainPage = new AppShell();
            // The navigation is not awaited, so the handler returns before the route change
            // finishes.
            Shell.Current.GoToAsync("//ItemsPage");
        }
    }
}
