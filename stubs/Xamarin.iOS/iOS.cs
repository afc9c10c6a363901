// Stand-in for Xamarin.iOS (UIKit, Foundation, CoreAnimation, CoreGraphics) and Xamarin.Forms.Platform.iOS.
// Nothing is drawn: LoadApplication prints the page it shows and the alerts, and gives exported renderers their elements.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using UIKit;
using Xamarin.Forms;

namespace Foundation
{
    public class RegisterAttribute(string name) : Attribute { public string Name => name; }

    public class NSDictionary { }
}

namespace CoreGraphics
{
    public record CGColor(double Red, double Green, double Blue, double Alpha);
    public record struct CGRect(double X, double Y, double Width, double Height);
}

namespace CoreAnimation
{
    public class CALayer
    {
        readonly List<CALayer> sublayers = new();
        public CGRect Frame { get; set; }
        public CGColor BackgroundColor { get; set; }
        public IReadOnlyList<CALayer> Sublayers => sublayers;
        /// <summary>
        /// Only appends; UIKit's AddSublayer first removes a layer from its current superlayer, so
        /// a layer added twice is listed twice here.
        /// </summary>
        public void AddSublayer(CALayer layer) => sublayers.Add(layer);
    }
}

namespace UIKit
{
    public enum UITextBorderStyle { None, Line, Bezel, RoundedRect }

    public class UIView
    {
        public CGRect Frame { get; set; }
        public CALayer Layer { get; } = new();
        public bool NeedsDisplay { get; private set; }
        /// <summary>
        /// Only sets a flag, whereas UIKit redraws the view in its next drawing cycle.
        /// </summary>
        public void SetNeedsDisplay() => NeedsDisplay = true;
        public virtual void LayoutSubviews() { }
    }

    public class UITextField : UIView { public UITextBorderStyle BorderStyle { get; set; } }

    public class UIApplicationDelegate
    {
        public virtual bool FinishedLaunching(UIApplication application, NSDictionary launchOptions) => true;
    }

    public class UIApplication
    {
        // Creates the delegate class registered under that name and launches it.
        public static void Main(string[] args, string principalClassName, string delegateClassName)
        {
            // Returns once FinishedLaunching does, unlike UIKit, whose Main runs the event loop
            // and does not return.
            var type = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a => a.GetExportedTypes())
                .First(t => t.GetCustomAttribute<RegisterAttribute>()?.Name == delegateClassName);
            ((UIApplicationDelegate)Activator.CreateInstance(type)).FinishedLaunching(new UIApplication(), new NSDictionary());
        }
    }
}

namespace Xamarin.Forms
{
    public static class Forms
    {
        internal static bool IsInitialized;
        /// <summary>
        /// Only sets a flag; the Xamarin.Forms Init also sets up the platform's services.
        /// </summary>
        public static void Init() => IsInitialized = true;
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class ExportRendererAttribute(Type handler, Type target) : Attribute
    {
        public Type Handler => handler;
        public Type Target => target;
    }

    public class ElementChangedEventArgs<TElement>(TElement oldElement, TElement newElement) : EventArgs where TElement : Element
    {
        public TElement OldElement => oldElement;
        public TElement NewElement => newElement;
    }
}

namespace Xamarin.Forms.Platform.iOS
{
    public static class ColorExtensions
    {
        public static CGColor ToCGColor(this Color color) => new(color.R, color.G, color.B, color.A);
    }

    public interface IVisualElementRenderer { void SetElement(VisualElement element); }

    public static class Platform
    {
        internal static readonly Dictionary<VisualElement, IVisualElementRenderer> Renderers = new();
        public static IVisualElementRenderer GetRenderer(VisualElement element) => Renderers.GetValueOrDefault(element);
    }

    public class ViewRenderer<TView, TNativeView> : UIView, IVisualElementRenderer where TView : View where TNativeView : UIView
    {
        public TView Element { get; private set; }
        public TNativeView Control { get; private set; }
        protected void SetNativeControl(TNativeView control) => Control = control;
        public override void LayoutSubviews() => Control.Frame = new CGRect(0, 0, Frame.Width, Frame.Height);

        public void SetElement(VisualElement element)
        {
            var old = Element;
            if (old != null) old.PropertyChanged -= OnElementPropertyChanged;
            Element = (TView)element;
            Element.PropertyChanged += OnElementPropertyChanged;
            Platform.Renderers[element] = this;
            OnElementChanged(new ElementChangedEventArgs<TView>(old, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e) { }
        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }
    }

    public class EntryRenderer : ViewRenderer<Entry, UITextField>
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null && Control == null)
                SetNativeControl(new UITextField { Frame = new CGRect(0, 0, e.NewElement.WidthRequest, e.NewElement.HeightRequest) });
        }
    }

    public class FormsApplicationDelegate : UIApplicationDelegate
    {
        protected void LoadApplication(Application application)
        {
            if (!Forms.IsInitialized) throw new InvalidOperationException("Call Forms.Init() before LoadApplication");
            // Alerts are printed to the console instead of being shown as native alert dialogs.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, "Xamarin.SendAlert", (page, alert) => Console.WriteLine($"Alert: {alert.Title}: {alert.Message}"));
            var shown = (application.MainPage as Shell)?.CurrentPage ?? application.MainPage;
            Console.WriteLine($"{application.MainPage.GetType().Name} shows {shown.GetType().Name}");
            var exports = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetCustomAttributes<ExportRendererAttribute>()).ToList();
            Render(shown, exports);
        }

        static void Render(Element element, List<ExportRendererAttribute> exports)
        {
            // Only renderers exported for the element's exact type are created; Xamarin.Forms also
            // uses base types and its built-in renderers.
            var export = exports.FirstOrDefault(e => e.Handler == element.GetType());
            if (export != null) ((IVisualElementRenderer)Activator.CreateInstance(export.Target)).SetElement((VisualElement)element);
            foreach (var child in element.LogicalChildren) Render(child, exports);
        }
    }
}
