/*
 * Feeds a Shell search box from a list of MaterialItem and opens an item's details when a
 * suggestion is chosen. The list and the navigation target are write-only and must be set before
 * the user types or picks. Otherwise no suggestions appear and selection goes nowhere.
 */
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
        IList<MaterialItem> _items;
        public IList<MaterialItem> Items
        {
            set => _items = value;
        }

        Type _selectedItemNavigationTarget;
        public Type SelectedItemNavigationTarget
        {
            set => _selectedItemNavigationTarget = value;
        }

        protected override void OnQueryChanged(string oldValue, string newValue)
        {
             // An empty or whitespace-only query clears the suggestions instead of filtering.
             if (string.IsNullOrWhiteSpace(newValue))
            {
                     ItemsSource = null;
            }
            else
            {
                // If Items was never set, ItemsSource keeps whatever it held before.
                if (_items != null)
                    ItemsSource = _items.Filter(newValue);
            }
        }

        protected override async void OnItemSelected(object item)
        {
            base.OnItemSelected(item);
            if (item != null)
            {
                // Only ItemDetailPage is handled; any other target, or none, leaves a selection
                // with no navigation.
                if (_selectedItemNavigationTarget == typeof(ItemDetailPage))
                {
                    App.IsAddNewItemEnabledInItemDetailPage = true;
                    // For an item whose MaterialID is 42 this builds the registered route followed
                    // by "?ItemID=42", which Shell passes to the detail view model's ItemID.
                    await Shell.Current.GoToAsync($"{Routes.ItemDetailPage}?{nameof(ItemDetailViewModel.ItemID)}={((MaterialItem)item).MaterialID}");
                }
            }
        }
    }
}
