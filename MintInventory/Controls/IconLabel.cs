using Xamarin.Forms;

// Describes the code behind the an icon label.
// implementation of methods happening to the control and custom props
// like color and fontSize

namespace MintInventory.Controls
{
    //Main icon label
    public class IconLabel : Label
    {
        //Intialize font and default colors
        public IconLabel()
        {
            // Callers setting TextColor afterwards override this default.
            TextColor = Graphics.Theme.icon;
            // Text must hold this font's glyph codes to show icons.
            FontFamily = "FontAwesome";
        }
    }
}
