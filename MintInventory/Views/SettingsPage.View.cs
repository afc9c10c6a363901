using Xamarin.Forms;

namespace MintInventory.Views
{
    // SettingsPage as its XAML builds it: the CSV file's path and its text
    public partial class SettingsPage
    {
        internal Label FilePath, CsvText;

        void InitializeComponent()
        {
            Title = "CSV-Export";
            FilePath = new Label();
            CsvText = new Label();
            Content = new StackLayout { Children = { FilePath, CsvText } };
        }
    }
}
