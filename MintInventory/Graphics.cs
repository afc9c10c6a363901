/*
 * Holds the app's fixed colours, used for example by LoginPage's Login button, and the icons for
 * the sales and CSV menu entries, taken from IconMapper.
 */
using MintInventory.Helpers;
using Xamarin.Forms;

namespace MintInventory
{
    // The app's colours and menu icons
    public static class Graphics
    {
        public static class Theme
        {
            /// <summary>
            /// Each colour is a readonly field built once from RGB bytes; navBar and borderPrimary
            /// hold the same value.
            /// </summary>
            public static readonly Color icon = Color.FromRgb(46, 139, 87),
                navBar = Color.FromRgb(62, 180, 137),
                dark = Color.FromRgb(51, 51, 51),
                light = Color.FromRgb(221, 221, 221),
                midLightGray = Color.FromRgb(170, 170, 170),
                veryLight = Color.FromRgb(238, 238, 238),
                veryLightGray = Color.FromRgb(245, 245, 245),
                white = Color.FromRgb(255, 255, 255),
                borderPrimary = Color.FromRgb(62, 180, 137),
                text = Color.FromRgb(33, 33, 33);
        }

        public static readonly string sales = IconMapper.ItemList, csv = IconMapper.AddFile;
    }
}
