/*
 * Builds the detail view: labels bind to Item, the quantity entry and stock buttons to the view
 * model.
 */
using MintInventory.Controls;
using Xamarin.Forms;

namespace MintInventory.Views
{
    // ItemDetailPage as its XAML builds it: the item, a quantity entry, Add stock, Delete stock, Save and Cancel
    public partial class ItemDetailPage
    {
        void InitializeComponent()
        {
            var name = new Label();
            name.SetBinding(Label.TextProperty, "Item.MaterialName");
            var warehouse = new Label();
            warehouse.SetBinding(Label.TextProperty, "Item.Warehouse");
            var onHand = new Label();
            onHand.SetBinding(Label.TextProperty, "Item.OnHandQuantity");
            var quantity = new TextBox();
            quantity.SetBinding(Entry.TextProperty, "Quantity");
            var addStock = new Button { Text = "Add stock" };
            addStock.SetBinding(Button.CommandProperty, "AddStockCommand");
            var deleteStock = new Button { Text = "Delete stock" };
            deleteStock.SetBinding(Button.CommandProperty, "DeleteStockCommand");
            var save = new Button { Text = "Save" };
            save.Clicked += Save_Clicked;
            var cancel = new Button { Text = "Cancel" };
            cancel.Clicked += Cancel_Clicked;
            Content = new StackLayout { Children = { name, warehouse, onHand, new LightSeperator(), quantity, addStock, deleteStock, save, cancel } };
        }
    }
}
