using System.ComponentModel;
using CoreAnimation;
using CoreGraphics;
using MintInventory.Controls;
using MintInventory.iOS.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.iOS;

[assembly: ExportRenderer (typeof (TextBox), typeof (TextBoxRenderer))]

namespace MintInventory.iOS.Renderers
{
	public class TextBoxRenderer : EntryRenderer
	{
		protected TextBox FormElement { get; private set; }

		protected override void OnElementChanged (ElementChangedEventArgs<Entry> e)
		{
			base.OnElementChanged (e);

			if (e.OldElement != null) {
				FormElement = null;
			}

            if (e.NewElement != null) {
				FormElement = (TextBox)Element;
				Initialize ();
			}
		}

		private void Initialize ()
		{
			BorderStyle = UITextBorderStyle.Line;
			SetNeedsDisplay ();
		}

		protected override void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged (sender, e);
			Initialize ();
		}

		private void UpdateBorderColor ()
		{
		}

		private class BorderLineLayer : CALayer
		{
		}
	}
}
