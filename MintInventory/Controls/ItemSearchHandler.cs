using MintInventory.CommonServices;
using MintInventory.Enums;
using MintInventory.Models;
using MintInventory.ViewModels;
using MintInventory.Views;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace MintInventory.Controls
{
    public class ItemSearchHandler : SearchHandler
    {
        IList<MaterialItem> _item;
        public IList<MaterialItem> Item
        {
            set => _item = value;
        }

        Type _selectedItemNavigationTarget;
        public Type SelectedItemNavigationTarget
        {
            set => _selectedItemNavigationTarget = value;
        }

        protected override void OnQueryChanged(string oldValue, string newValue)
        {
             if (string.IsNullOrWhiteSpace(newValue))
            {
                     ItemsSource = null;
            }
            else
            {
                if (_item != null)
                    ItemsSource = _item.Filter(newValue);
            }
        }

        protected override async void OnItemSelected(object item)
        {
            base.OnItemSelected(item);
            if (item != null)
            {
                if (_selectedItemNavigationTarget == typeof(ItemDetailPage))
                {
                    App.IsAddNewItemEnabledInItemDetailPage = true;
                    await Shell.Current.GoToAsync($"{Routes.ItemDetailPage}?{nameof(ItemDetailViewModel.ItemID)}={((MaterialItem)item).MaterialID}");
                }
            }
        }
    }
}
