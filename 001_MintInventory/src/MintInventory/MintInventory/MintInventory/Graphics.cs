using MintInventory.Helpers;
using Xamarin.Forms;

namespace MintInventory
{
    // The app's colours and menu icons
    public static class Graphics
    {
        public static class Theme
        {
            public static readonly Color icon = Color.FromRgb(46, 139, 87);
            public static readonly Color navBar = Color.FromRgb(62, 180, 137);
            public static readonly Color dark = Color.FromRgb(51, 51, 51);
            public static readonly Color light = Color.FromRgb(221, 221, 221);
            public static readonly Color midLightGray = Color.FromRgb(170, 170, 170);
            public static readonly Color veryLight = Color.FromRgb(238, 238, 238);
            public static readonly Color veryLightGray = Color.FromRgb(245, 245, 245);
            public static readonly Color white = Color.FromRgb(255, 255, 255);
            public static readonly Color borderPrimary = Color.FromRgb(62, 180, 137);
            public static readonly Color text = Color.FromRgb(33, 33, 33);
        }

        public static readonly string sales = IconMapper.ItemList;
        public static readonly string csv = IconMapper.AddFile;
    }
}
