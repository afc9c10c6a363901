/*
 * Builds the sales list, binding each row to a product's name and EURprice.
 */
using Xamarin.Forms;

namespace MintInventory.Views
{
    // SalePage as its XAML builds it: the inventory's products with name and price in EUR
    public partial class SalePage
    {
        void InitializeComponent()
        {
            Title = "Sales";
            var products = new ListView
            {
                ItemTemplate = new DataTemplate(() =>
                {
                    var name = new Label();
                    name.SetBinding(Label.TextProperty, "name");
                    var price = new Label();
                    price.SetBinding(Label.TextProperty, "EURprice");
                    return new ViewCell { View = new StackLayout { Children = { name, new Label { Text = "EUR" }, price } } };
                })
            };
            products.SetBinding(ListView.ItemsSourceProperty, "Products");
            Content = products;
        }
    }
}
