using MintInventory.Controls;
using Xamarin.Forms;

namespace MintInventory.Views
{
    // MenuPage as its XAML builds it: the menu list, an icon and a title per entry
    public partial class MenuPage
    {
        /// <summary>
        /// Internal so that the constructor can set ItemsSource and handle selection.
        /// </summary>
        internal ListView forms_menu_list;

        void InitializeComponent()
        {
            forms_menu_list = new ListView
            {
                ItemTemplate = new DataTemplate(() =>
                {
                    var icon = new IconLabel();
                    icon.SetBinding(Label.TextProperty, "Icon");
                    var title = new Label();
                    title.SetBinding(Label.TextProperty, "Title");
                    return new ViewCell { View = new StackLayout { Children = { icon, title } } };
                })
            };
            Content = forms_menu_list;
        }
    }
}
