/*
 * Defines a page that builds its XAML layout, plus a nested view model holding a collection of
 * menu items. That view model raises PropertyChanged by member name.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MintInventory.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPageMaster : ContentPage
    {
        public MainPageMaster()
        {
            InitializeComponent();
        }

        async void Logout_Clicked(object sender, EventArgs e)
        {
        }

        class MainPageMasterViewModel : INotifyPropertyChanged
        {
            /// <summary>
            /// ObservableCollection reports its own adds and removes to bound lists.
            /// </summary>
            public ObservableCollection<MainPageMenuItem> MenuItems { get; set; }

            public MainPageMasterViewModel()
            {
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// CallerMemberName fills in the calling property's name, so a setter can call this
            /// with no argument.
            /// </summary>
            private void OnPropertyChanged([CallerMemberName] string propertyName = "")
            {
                // With no subscribers there is nothing to notify, so it returns early.
                if (PropertyChanged == null)
                    return;

                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
