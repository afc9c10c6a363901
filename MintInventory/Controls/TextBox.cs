using Xamarin.Forms;

// Describes the code behind the our redefinition of the typical text boxes.
// implementation of methods happening to the controls and custom props
// like color and fontSize
// sets all a control has to its typical values

namespace MintInventory.Controls
{
    //Main textbox class
    public class TextBox : Entry
    {
        //Border color of the textbox
        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create("BorderColor", typeof(Color), typeof(TextBox), Color.Default);

        //Set border color
        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            // The iOS renderer reads this on every property change and layout to colour the bottom
            // line.
            set { SetValue(BorderColorProperty, value); }
        }

        //Initialze main textbox class
        public TextBox()
        {
            WidthRequest = 100;
            BackgroundColor = Graphics.Theme.white;
            // This sets the default colour of the bottom line the iOS renderer draws.
            BorderColor = Graphics.Theme.borderPrimary;
            HorizontalTextAlignment = TextAlignment.Center;
            HeightRequest = 40;
            Margin = new Thickness(0);
            TextColor = Graphics.Theme.text;
            // The size is read once at construction, so later changes to Settings.Default.FontSize
            // do not reach existing boxes.
            FontSize = Settings.Default.FontSize;
        }
    }
}
