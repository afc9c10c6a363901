/*
 * Provides a XAML markup extension that turns a string into an ImageSource. Because Source is the
 * content property, the path can be written directly inside the markup braces. ToFileImageSource
 * chooses between a file on disk and a resource embedded in this assembly.
 */
using System;
using System.Reflection;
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

        //The image from the app's embedded resources, or from a file when ToFileImageSource is set
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // With no Source set, the markup produces no image at all.
            if (_source == null)
                return null;

            // Resource lookup uses this class's assembly, so Source must be the full embedded
            // resource name within that assembly.
            return _toFileImageSource
                ? ImageSource.FromFile(_source)
                : ImageSource.FromResource(_source, typeof(ImageResourceExtension).GetTypeInfo().Assembly);
        }
    }
}
