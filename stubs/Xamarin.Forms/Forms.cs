// Stand-in for Xamarin.Forms: bindable objects, bindings and the controls MintInventory uses. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Xamarin.Forms
{
    public class BindableProperty
    {
        public string PropertyName { get; private set; }
        public Type ReturnType { get; private set; }
        public object DefaultValue { get; private set; }
        internal Action<BindableObject, object, object> Changed;

        public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object defaultValue = null,
            Action<BindableObject, object, object> propertyChanged = null) => new BindableProperty
        {
            PropertyName = propertyName, ReturnType = returnType, Changed = propertyChanged,
            DefaultValue = defaultValue ?? (returnType.IsValueType ? Activator.CreateInstance(returnType) : null)
        };
    }

    // Values, PropertyChanged and one-path bindings to the BindingContext, written back when the target changes.
    public class BindableObject : INotifyPropertyChanged
    {
        readonly Dictionary<BindableProperty, object> values = new Dictionary<BindableProperty, object>();
        readonly Dictionary<BindableProperty, string> bindings = new Dictionary<BindableProperty, string>();
        object context;
        bool contextSet, applying;

        public event PropertyChangedEventHandler PropertyChanged;

        public object BindingContext
        {
            get => context;
            set { contextSet = true; SetContext(value); }
        }

        internal void Inherit(object value)
        {
            if (!contextSet && context != value) SetContext(value);
        }

        void SetContext(object value)
        {
            if (context is INotifyPropertyChanged old) old.PropertyChanged -= SourceChanged;
            context = value;
            if (value is INotifyPropertyChanged source) source.PropertyChanged += SourceChanged;
            foreach (var binding in bindings.ToList()) Apply(binding.Key, binding.Value);
            OnBindingContextChanged();
        }

        protected virtual void OnBindingContextChanged() { }

        public object GetValue(BindableProperty property) => values.TryGetValue(property, out var value) ? value : property.DefaultValue;

        public void SetValue(BindableProperty property, object value)
        {
            var old = GetValue(property);
            if (Equals(old, value)) return;
            values[property] = value;
            property.Changed?.Invoke(this, old, value);
            OnPropertyChanged(property.PropertyName);
            if (!applying && bindings.TryGetValue(property, out var path)) WriteBack(path, value);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        public void SetBinding(BindableProperty property, string path)
        {
            bindings[property] = path;
            Apply(property, path);
        }

        void SourceChanged(object sender, PropertyChangedEventArgs e)
        {
            foreach (var binding in bindings.ToList())
                if (string.IsNullOrEmpty(e.PropertyName) || binding.Value.Split('.')[0] == e.PropertyName) Apply(binding.Key, binding.Value);
        }

        void Apply(BindableProperty property, string path)
        {
            object value = context;
            foreach (var name in path.Split('.')) value = value?.GetType().GetProperty(name)?.GetValue(value);
            applying = true;
            SetValue(property, property.ReturnType == typeof(string) ? Convert.ToString(value, CultureInfo.InvariantCulture) : value);
            applying = false;
        }

        void WriteBack(string path, object value)
        {
            var names = path.Split('.');
            object target = context;
            foreach (var name in names.Take(names.Length - 1)) target = target?.GetType().GetProperty(name)?.GetValue(target);
            var property = target?.GetType().GetProperty(names.Last());
            if (property == null || !property.CanWrite) return;
            var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            try
            {
                property.SetValue(target, value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
            }
            catch (FormatException) { }
        }
    }

    // Elements hand their BindingContext down to the children they hold.
    public class Element : BindableObject
    {
        readonly List<Element> children = new List<Element>();
        public Element Parent { get; private set; }
        public IEnumerable<Element> LogicalChildren => children;

        internal void Adopt(Element child)
        {
            if (child == null) return;
            child.Parent?.children.Remove(child);
            child.Parent = this;
            children.Add(child);
            child.Inherit(BindingContext);
        }

        internal void Drop(Element child)
        {
            if (child != null && children.Remove(child)) child.Parent = null;
        }

        protected override void OnBindingContextChanged()
        {
            foreach (var child in children) child.Inherit(BindingContext);
        }
    }

    public class ElementList<T> : Collection<T> where T : Element
    {
        readonly Element owner;
        internal ElementList(Element owner) => this.owner = owner;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            owner.Adopt(item);
        }

        protected override void RemoveItem(int index)
        {
            owner.Drop(this[index]);
            base.RemoveItem(index);
        }
    }

    public struct Color
    {
        public Color(double r, double g, double b, double a = 1) { R = r; G = g; B = b; A = a; }
        public double R { get; }
        public double G { get; }
        public double B { get; }
        public double A { get; }
        public static Color Default => new Color(-1, -1, -1, -1);
        public static Color Transparent => new Color(0, 0, 0, 0);
        public static Color FromRgb(int r, int g, int b) => new Color(r / 255.0, g / 255.0, b / 255.0);
    }

    public class Brush { }
    public class SolidColorBrush : Brush { public Color Color { get; set; } }

    public struct Thickness
    {
        public Thickness(double uniformSize) => Left = Top = Right = Bottom = uniformSize;
        public double Left, Top, Right, Bottom;
    }

    public enum LayoutOptions { Start, Center, End, Fill }
    public enum TextAlignment { Start, Center, End }

    public class VisualElement : Element
    {
        public Color BackgroundColor { get; set; }
        public Brush Background { get; set; }
        public double WidthRequest { get; set; } = -1;
        public double HeightRequest { get; set; } = -1;
        public bool IsVisible { get; set; } = true;
    }

    public class View : VisualElement
    {
        public Thickness Margin { get; set; }
        public LayoutOptions HorizontalOptions { get; set; }
        public LayoutOptions VerticalOptions { get; set; }
    }

    public class Layout : View
    {
        public Layout() => Children = new ElementList<View>(this);
        public IList<View> Children { get; }
    }

    public class StackLayout : Layout { }

    public class Grid : Layout
    {
        public double ColumnSpacing { get; set; }
        public double RowSpacing { get; set; }
    }

    public class Label : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Label));
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public Color TextColor { get; set; }
        public string FontFamily { get; set; }
        public double FontSize { get; set; }
    }

    public class ActivityIndicator : View
    {
        public bool IsRunning { get; set; }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string oldTextValue, string newTextValue) { OldTextValue = oldTextValue; NewTextValue = newTextValue; }
        public string OldTextValue { get; }
        public string NewTextValue { get; }
    }

    public class FocusEventArgs : EventArgs { }

    public class Entry : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Entry), null,
            (entry, old, now) => ((Entry)entry).TextChanged?.Invoke(entry, new TextChangedEventArgs((string)old, (string)now)));
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public string Placeholder { get; set; }
        public bool IsPassword { get; set; }
        public Color TextColor { get; set; }
        public double FontSize { get; set; }
        public TextAlignment HorizontalTextAlignment { get; set; }
    }

    public class Button : View
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(Button));
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public string Text { get; set; }
        public event EventHandler Clicked;

        public void SendClicked()
        {
            Clicked?.Invoke(this, EventArgs.Empty);
            Command?.Execute(null);
        }
    }

    public class Image : View
    {
        public ImageSource Source { get; set; }
    }

    public abstract class ImageSource
    {
        public static ImageSource FromFile(string file) => new FileImageSource { File = file };
        public static ImageSource FromResource(string resource, Assembly sourceAssembly) =>
            new StreamImageSource { Stream = () => sourceAssembly.GetManifestResourceStream(resource) };
    }

    public class FileImageSource : ImageSource { public string File { get; set; } }
    public class StreamImageSource : ImageSource { public Func<Stream> Stream { get; set; } }

    public class MenuItem : Element
    {
        public string Text { get; set; }
        public bool IsDestructive { get; set; }
        public ICommand Command { get; set; }
        public event EventHandler Clicked;

        public void SendClicked()
        {
            Clicked?.Invoke(this, EventArgs.Empty);
            Command?.Execute(null);
        }
    }

    public class ToolbarItem : MenuItem { }

    public class Cell : Element
    {
        public Cell() => ContextActions = new ElementList<MenuItem>(this);
        public IList<MenuItem> ContextActions { get; }
    }

    public class ViewCell : Cell
    {
        View view;
        public View View { get => view; set { Drop(view); Adopt(view = value); } }
    }

    public class DataTemplate
    {
        readonly Func<object> create;
        public DataTemplate(Func<object> loadTemplate) => create = loadTemplate;
        public DataTemplate(Type type) => create = () => Activator.CreateInstance(type);
        public object CreateContent() => create();
    }

    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(object selectedItem) => SelectedItem = selectedItem;
        public object SelectedItem { get; }
    }

    public class ListView : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ListView));
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(ListView), null,
            (list, old, now) => ((ListView)list).ItemSelected?.Invoke(list, new SelectedItemChangedEventArgs(now)));
        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public DataTemplate ItemTemplate { get; set; }
        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;
    }

    public class Command : ICommand
    {
        readonly Action execute;
        public Command(Action execute) => this.execute = execute;
        public event EventHandler CanExecuteChanged { add { } remove { } }
        public bool CanExecute(object parameter) => true;
        public void Execute(object parameter) => execute();
    }

    public static class Device
    {
        public static void BeginInvokeOnMainThread(Action action) => action();
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name) => Name = name;
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class QueryPropertyAttribute : Attribute
    {
        public QueryPropertyAttribute(string name, string queryId) { Name = name; QueryId = queryId; }
        public string Name { get; }
        public string QueryId { get; }
    }
}
