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

namespace Xamarin.Forms;

public class BindableProperty
{
    public string PropertyName;
    internal Type ReturnType;
    internal object DefaultValue;
    internal Action<BindableObject, object, object> Changed;

    public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object defaultValue = null,
        Action<BindableObject, object, object> propertyChanged = null) => new()
    {
        PropertyName = propertyName, ReturnType = returnType, Changed = propertyChanged,
        DefaultValue = defaultValue ?? (returnType.IsValueType ? Activator.CreateInstance(returnType) : null)
    };
}

// Values, PropertyChanged, and bindings to a path of the BindingContext that write user input back to it.
public class BindableObject : INotifyPropertyChanged
{
    readonly Dictionary<BindableProperty, object> values = new();
    readonly Dictionary<BindableProperty, string> bindings = new();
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

    /// <summary>
    /// Every binding set here writes user changes back to its source, unlike Xamarin.Forms, where a
    /// string path takes the property's default binding mode and, for example, Label.Text is bound
    /// one way only.
    /// </summary>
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
        try { property.SetValue(target, value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture)); }
        catch (FormatException) { }
    }
}

// Elements hand their BindingContext down to the children they hold.
public class Element : BindableObject
{
    readonly List<Element> children = new();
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

public class ElementList<T>(Element owner) : Collection<T> where T : Element
{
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

public struct Color(double r, double g, double b, double a = 1)
{
    public double R = r, G = g, B = b, A = a;
    public static Color Default => new(-1, -1, -1, -1);
    public static Color Transparent => new(0, 0, 0, 0);
    public static Color FromRgb(int r, int g, int b) => new(r / 255.0, g / 255.0, b / 255.0);
}

public class Brush { }
public class SolidColorBrush : Brush { public Color Color; }
/// <summary>
/// Holds one size for all four sides, unlike Xamarin.Forms, where Thickness keeps Left, Top, Right
/// and Bottom apart.
/// </summary>
public struct Thickness(double uniformSize) { public double Size = uniformSize; }
/// <summary>
/// An enum here with no AndExpand members, unlike the Xamarin.Forms struct that pairs an alignment
/// with an expand flag.
/// </summary>
public enum LayoutOptions { Start, Center, End, Fill }
public enum TextAlignment { Start, Center, End }

public class VisualElement : Element
{
    /// <summary>
    /// These are plain properties here, so they raise no PropertyChanged and cannot be bound,
    /// unlike Xamarin.Forms, where they are bindable properties; BackgroundColor also starts as all
    /// zeros rather than Color.Default.
    /// </summary>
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
}

public class ActivityIndicator : View { }

public class TextChangedEventArgs(string oldTextValue, string newTextValue) : EventArgs
{
    public string OldTextValue => oldTextValue;
    public string NewTextValue => newTextValue;
}

public class FocusEventArgs : EventArgs { }

public class Entry : View
{
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Entry), null,
        (entry, old, now) => ((Entry)entry).TextChanged?.Invoke(entry, new TextChangedEventArgs((string)old, (string)now)));
    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
    public event EventHandler<TextChangedEventArgs> TextChanged;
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

    /// <summary>
    /// Executes Command with a null parameter and without asking CanExecute first, unlike
    /// Xamarin.Forms, which passes CommandParameter and does not run a command that cannot execute.
    /// </summary>
    public void SendClicked()
    {
        Clicked?.Invoke(this, EventArgs.Empty);
        Command?.Execute(null);
    }
}

public class Image : View { public ImageSource Source { get; set; } }

public abstract class ImageSource
{
    public static ImageSource FromFile(string file) => new FileImageSource { File = file };
    public static ImageSource FromResource(string resource, Assembly sourceAssembly) =>
        new StreamImageSource { Stream = () => sourceAssembly.GetManifestResourceStream(resource) };
}

public class FileImageSource : ImageSource { public string File; }
public class StreamImageSource : ImageSource { public Func<Stream> Stream; }

public class MenuItem : Element
{
    public string Text { get; set; }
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

public class SelectedItemChangedEventArgs(object selectedItem) : EventArgs
{
    public object SelectedItem => selectedItem;
}

public class ListView : View
{
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ListView));
    public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(ListView), null,
        (list, old, now) => ((ListView)list).ItemSelected?.Invoke(list, new SelectedItemChangedEventArgs(now)));
    public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
    public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
    /// <summary>
    /// Nothing is ever created from ItemTemplate in this stub, unlike Xamarin.Forms, which builds a
    /// cell from it for each item in ItemsSource.
    /// </summary>
    public DataTemplate ItemTemplate { get; set; }
    public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;
}

public class Command(Action execute) : ICommand
{
    /// <summary>
    /// Handlers are discarded, so the event never fires, unlike Xamarin.Forms, where
    /// ChangeCanExecute raises it.
    /// </summary>
    public event EventHandler CanExecuteChanged { add { } remove { } }
    public bool CanExecute(object parameter) => true;
    public void Execute(object parameter) => execute();
}

public static class Device
{
    /// <summary>
    /// Runs the action at once on the calling thread, unlike Xamarin.Forms, which queues it to run
    /// later on the UI thread.
    /// </summary>
    public static void BeginInvokeOnMainThread(Action action) => action();
}

public class ContentPropertyAttribute(string name) : Attribute { public string Name => name; }

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class QueryPropertyAttribute(string name, string queryId) : Attribute
{
    public string Name => name;
    public string QueryId => queryId;
}
