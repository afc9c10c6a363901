using MintInventory.Models.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MintInventory.Helpers
{
    [ContentProperty("Source")]
    public partial class ImageResourceExtension : IMarkupExtension
    {
        private string _source;
        private bool _toFileImageSource;

        public string Source
        {
            set
            {
                _source = value;
            }
        }

        public bool ToFileImageSource
        {
            set { _toFileImageSource = value; }
        }

        public ImageResourceExtension()
        {
        }
    }
}
