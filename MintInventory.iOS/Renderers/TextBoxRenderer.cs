/*
 * Draws TextBox entries on iOS with a line border and a one-point bottom line in the TextBox's
 * BorderColor. Attaching a new element stores it and applies the styling. Each property change
 * reapplies it, and each layout pass resizes and recolors the same bottom layer, which is created
 * once.
 */
using System.ComponentModel;
using CoreAnimation;
using CoreGraphics;
using MintInventory.Controls;
using MintInventory.iOS.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.iOS;
using UIKit;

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
			Control.BorderStyle = UITextBorderStyle.Line;
			UpdateBorderColor ();
			SetNeedsDisplay ();
		}

		protected override void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged (sender, e);
			Initialize ();
		}

		public override void LayoutSubviews ()
		{
			base.LayoutSubviews ();
			UpdateBorderColor ();
		}

		private BorderLineLayer borderLine;

		// One line along the field's bottom edge, in the TextBox's BorderColor
		private void UpdateBorderColor ()
		{
			if (borderLine == null) {
				borderLine = new BorderLineLayer ();
				Control.Layer.AddSublayer (borderLine);
			}
			// The layer covers the lowest point row, so a 200 by 30 field gets x 0, y 29, width
			// 200, height 1.
			borderLine.Frame = new CGRect (0, Control.Frame.Height - 1, Control.Frame.Width, 1);
			borderLine.BackgroundColor = FormElement.BorderColor.ToCGColor ();
		}

		private class BorderLineLayer : CALayer
		{
		}
	}
}
