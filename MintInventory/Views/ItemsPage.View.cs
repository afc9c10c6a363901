/*
 * Builds the item list in code: the list binds to Items of the page's BindingContext, and the
 * DataTemplate calls CreateItemCell for each row, which offers Delete through OnDelete.
 */
using MintInventory.Controls;
using Xamarin.Forms;

namespace MintInventory.Views
{
    // ItemsPage as its XAML builds it: the search handler, an Add toolbar item and the item list with a Delete action per row
    public partial class ItemsPage
    {
        internal ListView ItemsListView;

        void InitializeComponent()
        {
            Shell.SetSearchHandler(this, new ItemSearchHandler());
            var add = new ToolbarItem { Text = "Add" };
            add.Clicked += AddItem_Clicked;
            ToolbarItems.Add(add);
            ItemsListView = new ListView { ItemTemplate = new DataTemplate(CreateItemCell) };
            ItemsListView.SetBinding(ListView.ItemsSourceProperty, "Items");
            ItemsListView.ItemSelected += OnItemSelected;
            Content = ItemsListView;
        }

        /// <summary>
        /// The labels bind to the row item's MaterialName, Warehouse and OnHandQuantity.
        /// </summary>
        object CreateItemCell()
        {
            var name = new Label();
            name.SetBinding(Label.TextProperty, "MaterialName");
            var warehouse = new Label();
            warehouse.SetBinding(Label.TextProperty, "Warehouse");
            var onHand = new Label();
            onHand.SetBinding(Label.TextProperty, "OnHandQuantity");
            var delete = new MenuItem { Text = "Delete" };
            delete.Clicked += OnDelete;
            var cell = new ViewCell { View = new StackLayout { Children = { name, warehouse, onHand } } };
            cell.ContextActions.Add(delete);
            return cell;
        }
    }
}
