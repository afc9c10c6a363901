/*
 * Builds the new item view: product fields bind to the page's BindingContext, and stock fields
 * bind to their own NewItemViewModel, whose MaterialName follows MN's text.
 */
using MintInventory.Controls;
using MintInventory.ViewModels;
using Xamarin.Forms;

namespace MintInventory.Views
{
    // NewItemPage as its XAML builds it: the product's name (MN), price and image, the stock fields (Q, W) bound to a
    // NewItemViewModel with Add stock and Remove stock, the description (desc), Scan, Save and Abort
    public partial class NewItemPage
    {
        internal TextBox MN, Q, W;
        internal Label desc;

        void InitializeComponent()
        {
            var stock = new NewItemViewModel();
            MN = new TextBox();
            MN.SetBinding(Entry.TextProperty, "name");
            MN.TextChanged += (sender, e) => stock.MaterialName = e.NewTextValue;
            var price = new TextBox();
            price.SetBinding(Entry.TextProperty, "amount");
            var image = new TextBox();
            image.SetBinding(Entry.TextProperty, "image");
            Q = new TextBox();
            Q.SetBinding(Entry.TextProperty, "Quantity");
            W = new TextBox();
            W.SetBinding(Entry.TextProperty, "WarehouseName");
            var addStock = new Button { Text = "Add stock" };
            addStock.SetBinding(Button.CommandProperty, "AddStockCommand");
            var removeStock = new Button { Text = "Remove stock" };
            removeStock.SetBinding(Button.CommandProperty, "DeleteStockCommand");
            desc = new Label();
            var scan = new Button { Text = "Scan" };
            scan.Clicked += Scan_Clicked;
            var save = new Button { Text = "Save" };
            save.Clicked += Save_Clicked;
            var abort = new Button { Text = "Abort" };
            abort.Clicked += Abort_Clicked;
            Content = new StackLayout
            {
                Children =
                {
                    MN, price, image,
                    new StackLayout { BindingContext = stock, Children = { Q, W, addStock, removeStock } },
                    desc, scan, save, abort,
                }
            };
        }
    }
}
