using System;
using MintInventory.Views;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MintInventory
{
    public partial class AppShell : Xamarin.Forms.Shell
    {
        public AppShell()
        {
            InitializeComponent();
            RegisterRoutes();
        }


        void RegisterRoutes()
        {
        }

        private async void Logout()
        {
            await Shell.Current.GoToAsync("///LoginPage");
        }
    }
}
