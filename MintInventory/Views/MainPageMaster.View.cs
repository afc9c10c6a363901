namespace MintInventory.Views
{
    // MainPageMaster as its XAML builds it; the shell's flyout is the app's menu
    public partial class MainPageMaster
    {
        /// <summary>
        /// Only the Title is set; this page holds no other content.
        /// </summary>
        void InitializeComponent() => Title = "Menu";
    }
}
