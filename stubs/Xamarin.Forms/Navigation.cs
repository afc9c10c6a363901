// Stand-in for Xamarin.Forms: application, pages, navigation stacks, Shell routes, MessagingCenter and DependencyService.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms;

public class Application : Element
{
    Page mainPage;
    public Application() => Current = this;
    public static Application Current { get; set; }

    public Page MainPage
    {
        get => mainPage;
        set { mainPage = value; value.Nav.Top?.SendAppearing(); }
    }
}

public interface INavigation
{
    Task PushAsync(Page page);
    Task PopAsync();
    Task PushModalAsync(Page page);
    Task PopModalAsync();
}

// One stack of pushed pages over a root page, and the modal pages over both; the page on top gets OnAppearing.
class PageStack(Func<Page> root) : INavigation
{
    readonly List<Page> stack = new(), modal = new();
    public Page Top => modal.LastOrDefault() ?? stack.LastOrDefault() ?? root();

    /// <summary>
    /// Nothing checks whether the page already sits on a stack, unlike Xamarin.Forms, which throws
    /// for a pushed page that already has a parent.
    /// </summary>
    public Task PushAsync(Page page) => Change(() => stack.Add(page));
    public Task PopAsync() => Change(() => { if (stack.Count > 0) stack.RemoveAt(stack.Count - 1); });
    public Task PushModalAsync(Page page) => Change(() => modal.Add(page));
    public Task PopModalAsync() => Change(() => { if (modal.Count > 0) modal.RemoveAt(modal.Count - 1); });

    internal Task Change(Action change)
    {
        var old = Top;
        change();
        if (Top != old)
        {
            old?.SendDisappearing();
            Top?.SendAppearing();
        }
        return Task.CompletedTask;
    }

    internal void Clear() { stack.Clear(); modal.Clear(); }
}

public class AlertArguments(string title, string message, string cancel)
{
    public string Title => title;
    public string Message => message;
    public string Cancel => cancel;
}

public class Page : VisualElement
{
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(Page));
    PageStack nav;

    public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
    public IList<ToolbarItem> ToolbarItems { get; }
    public INavigation Navigation => (Application.Current?.MainPage ?? this).Nav;
    internal PageStack Nav => nav ?? (nav = CreateNavigation());

    public Page() => ToolbarItems = new ElementList<ToolbarItem>(this);

    internal virtual PageStack CreateNavigation() => new PageStack(() => this);

    public Task DisplayAlert(string title, string message, string cancel)
    {
        MessagingCenter.Send(this, "Xamarin.SendAlert", new AlertArguments(title, message, cancel));
        // The returned task is already complete, unlike Xamarin.Forms, where it completes only
        // once the alert is dismissed.
        return Task.CompletedTask;
    }

    internal void SendAppearing() => OnAppearing();
    internal void SendDisappearing() => OnDisappearing();
    protected virtual void OnAppearing() { }
    protected virtual void OnDisappearing() { }
}

public class ContentPage : Page
{
    View content;
    public View Content { get => content; set { Drop(content); Adopt(content = value); } }
}

public class ShellContent : Element
{
    Page page;
    public string Title { get; set; }
    public string Route { get; set; }
    public bool FlyoutItemIsVisible { get; set; } = true;
    public DataTemplate ContentTemplate { get; set; }
    public Page Page => page ?? (page = (Page)ContentTemplate.CreateContent());
}

public static class Routing
{
    internal static readonly Dictionary<string, Type> Routes = new();
    public static void RegisterRoute(string route, Type type) => Routes[route] = type;
}

// Items (ShellContent and MenuItem); GoToAsync takes "//route" and "///route" (an item), "route?Key=value" (a registered page) and "..".
public class Shell : Page
{
    public static readonly BindableProperty SearchHandlerProperty = BindableProperty.Create("SearchHandler", typeof(SearchHandler), typeof(Shell));
    ShellContent current;

    public Shell() => Items = new ElementList<Element>(this);
    public static Shell Current => Application.Current?.MainPage as Shell;
    public IList<Element> Items { get; }
    public Page CurrentPage => Nav.Top;

    public static SearchHandler GetSearchHandler(BindableObject obj) => (SearchHandler)obj.GetValue(SearchHandlerProperty);
    public static void SetSearchHandler(BindableObject obj, SearchHandler handler) => obj.SetValue(SearchHandlerProperty, handler);

    internal override PageStack CreateNavigation() =>
        new PageStack(() => (current ?? Items.OfType<ShellContent>().FirstOrDefault())?.Page);

    public Task GoToAsync(string state)
    {
        var parts = state.Split('?');
        var path = parts[0];
        if (path == "..") return Nav.PopAsync();
        if (path.StartsWith("//"))
        {
            var route = path.TrimStart('/');
            var item = Items.OfType<ShellContent>().FirstOrDefault(c => c.Route == route)
                ?? throw new ArgumentException($"unknown route {route}");
            return Nav.Change(() => { Nav.Clear(); current = item; });
        }
        if (!Routing.Routes.TryGetValue(path, out var type)) throw new ArgumentException($"unknown route {path}");
        var page = (Page)Activator.CreateInstance(type);
        foreach (var pair in parts.Skip(1).SelectMany(query => query.Split('&')))
        {
            var keyValue = pair.Split('=');
            var value = Uri.UnescapeDataString(keyValue.ElementAtOrDefault(1) ?? "");
            SetQueryProperty(page, keyValue[0], value);
            SetQueryProperty(page.BindingContext, keyValue[0], value);
        }
        return Nav.PushAsync(page);
    }

    static void SetQueryProperty(object target, string key, string value)
    {
        foreach (QueryPropertyAttribute query in target?.GetType().GetCustomAttributes(typeof(QueryPropertyAttribute), true) ?? new object[0])
            if (query.QueryId == key) target.GetType().GetProperty(query.Name).SetValue(target, value);
    }
}

public class SearchHandler : BindableObject
{
    string query;
    public IEnumerable ItemsSource { get; set; }

    public string Query
    {
        get => query;
        // OnQueryChanged runs on every assignment, even of the same value, unlike Xamarin.Forms,
        // where Query is a bindable property whose change callback runs only when the value
        // differs.
        set { var old = query; query = value; OnQueryChanged(old, value); }
    }

    public void SendItemSelected(object item) => OnItemSelected(item);
    protected virtual void OnQueryChanged(string oldValue, string newValue) { }
    protected virtual void OnItemSelected(object item) { }
}

// Delivers a message to the subscribers of the same message, sender type and argument type.
public static class MessagingCenter
{
    static readonly List<(string key, Action<object, object> callback)> subscriptions = new();
    static string Key<TSender, TArgs>(string message) => $"{message}|{typeof(TSender)}|{typeof(TArgs)}";

    /// <summary>
    /// The subscriber argument is ignored and there is no Unsubscribe, so every subscription stays
    /// for the life of the process, unlike Xamarin.Forms, where Unsubscribe removes a subscriber's
    /// subscriptions.
    /// </summary>
    public static void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback) =>
        subscriptions.Add((Key<TSender, object>(message), (sender, args) => callback((TSender)sender)));

    public static void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback) =>
        subscriptions.Add((Key<TSender, TArgs>(message), (sender, args) => callback((TSender)sender, (TArgs)args)));

    public static void Send<TSender>(TSender sender, string message) => Send(Key<TSender, object>(message), sender, null);
    public static void Send<TSender, TArgs>(TSender sender, string message, TArgs args) => Send(Key<TSender, TArgs>(message), sender, args);

    static void Send(string key, object sender, object args)
    {
        foreach (var subscription in subscriptions.Where(s => s.key == key).ToList()) subscription.callback(sender, args);
    }
}

// Registered types, each created once and found through the types it implements.
public static class DependencyService
{
    static readonly List<Type> types = new();
    static readonly Dictionary<Type, object> instances = new();

    public static void Register<T>() where T : class
    {
        if (!types.Contains(typeof(T))) types.Add(typeof(T));
    }

    public static T Get<T>() where T : class
    {
        var type = types.FirstOrDefault(typeof(T).IsAssignableFrom);
        if (type == null) return null;
        if (!instances.TryGetValue(type, out var instance)) instances[type] = instance = Activator.CreateInstance(type);
        return (T)instance;
    }
}
