/*
 * Shared base for the view models: it raises property-change notifications for bindings, tracks a
 * busy flag and a title, and gives subclasses a dialog service and the item data store, both
 * looked up through DependencyService.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Acr.UserDialogs;
using MintInventory.Interfaces;
using MintInventory.Services;
using MintInventory.Models;

namespace MintInventory.ViewModels
{
    public partial class BaseViewModel : INotifyPropertyChanged
    {
        protected readonly IUserDialogService userDialogService;
        /// <summary>
        /// Resolved anew on every access rather than cached, so each use asks DependencyService for
        /// the registered store.
        /// </summary>
        public IDataStore<MaterialItem> DataStore => DependencyService.Get<IDataStore<MaterialItem>>();

        bool isBusy = false;
        public bool IsBusy
        {
            get { return isBusy; }
            set { SetProperty(ref isBusy, value); }
        }

        string title = string.Empty;
        public string Title
        {
            get { return title; }
            set { SetProperty(ref title, value); }
        }

        /// <summary>
        /// Returns false and raises no event when the new value equals the old one by the default
        /// comparer; otherwise it assigns the value and notifies under the caller's property name.
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = "")
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;

            backingStore = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        public BaseViewModel()
        {
            userDialogService = DependencyService.Get<IUserDialogService>();
        }
    }
}
