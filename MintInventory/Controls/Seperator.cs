using Xamarin.Forms;

// Describes the code behind the different types of seperators.
// implementation of methods happening to the controls and custom props
// like color and fontSize
// Seperator draws a simple line

namespace MintInventory.Controls
{
    //Main seperator class
    public class Seperator : Grid
    {
        //Set seperator color
        public Color Color
        {
            // The colour is only stored as BackgroundColor. "Color" is raised so bindings still
            // hear of it.
            set
            {
                BackgroundColor = value;
                OnPropertyChanged("Color");
            }
        }

        //Set all seperator properties
        public Seperator()
        {
            // One unit tall and pinned to the top, the grid draws as a thin horizontal line.
            HeightRequest = 1;
            Color = Graphics.Theme.navBar;
            VerticalOptions = LayoutOptions.Start;
            ColumnSpacing = 0;
            RowSpacing = 0;
        }

        //Fires if a property has changed
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // A solid brush Background copies its colour into BackgroundColor. Any other brush, or
            // none, makes the line transparent.
            if (propertyName == "Background")
            {
                BackgroundColor = (Background as SolidColorBrush)?.Color ?? Color.Transparent;
            }
        }
    }

    //Dark seperator line
    public class DarkSeperator : Seperator
    {
        public DarkSeperator()
        {
            // Subclasses only change the colour, since the base constructor has already set height
            // and layout.
            Color = Graphics.Theme.dark;
        }
    }

    //Light seperator line
    public class LightSeperator : Seperator
    {
        public LightSeperator()
        {
            Color = Graphics.Theme.light;
        }
    }

    //Lightbold seperator line
    public class LightBoldSeperator : Seperator
    {
        public LightBoldSeperator()
        {
            Color = Graphics.Theme.midLightGray;
        }
    }

    //Very Light seperator line
    public class VeryLightSeperator : Seperator
    {
        public VeryLightSeperator()
        {
            Color = Graphics.Theme.veryLight;
        }
    }

    //Bold High Dark seperator line
    public class HighDarkSeperator : Seperator
    {
        public HighDarkSeperator()
        {
            // HeightRequest is already 1 from the base constructor.
            HeightRequest = 1;
            Color = Graphics.Theme.veryLightGray;
        }
    }

    //Bold White seperator line
    public class WhiteSeperator : Seperator
    {
        public WhiteSeperator()
        {
            Color = Graphics.Theme.white;
        }
    }

    //Vertical seperator line
    public class VerticalSeperator : Grid
    {
        //Set seperator color
        public Color Color
        {
            set
            {
                BackgroundColor = value;
                OnPropertyChanged("Color");
            }
        }

        //Set all seperator properties
        public VerticalSeperator()
        {
            // This mirrors Seperator: one unit wide and pinned to the left, it draws as a vertical
            // line.
            WidthRequest = 1;
            Color = Graphics.Theme.navBar;
            HorizontalOptions = LayoutOptions.Start;
            ColumnSpacing = 0;
            RowSpacing = 0;
        }

        //Fires if a property has changed
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // The same rule applies here: a solid brush sets the colour, and anything else makes
            // it transparent.
            if (propertyName == "Background")
            {
                BackgroundColor = (Background as SolidColorBrush)?.Color ?? Color.Transparent;
            }
        }
    }
}
