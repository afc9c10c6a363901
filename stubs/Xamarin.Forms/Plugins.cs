// Stand-ins for Xamarin.Forms.Xaml, Xamarin.Essentials, Acr.UserDialogs, Rg.Plugins.Popup and ZXing.Net.Mobile.Forms.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Xamarin.Forms.Xaml
{
    public enum XamlCompilationOptions { Skip, Compile }

    public class XamlCompilationAttribute(XamlCompilationOptions compilationOptions) : Attribute
    {
        public XamlCompilationOptions CompilationOptions => compilationOptions;
    }

    public interface IMarkupExtension { object ProvideValue(IServiceProvider serviceProvider); }
}

namespace Xamarin.Essentials
{
    // Kept in memory while the app runs.
    public static class Preferences
    {
        static readonly Dictionary<string, object> values = new();
        public static void Set<T>(string key, T value) => values[key] = value;
        public static T Get<T>(string key, T defaultValue) => values.TryGetValue(key, out var value) ? (T)value : defaultValue;
        public static void Clear() => values.Clear();
    }

    public enum NetworkAccess { None, Internet }

    /// <summary>
    /// Settable here and stays at Internet unless code changes it, unlike Xamarin.Essentials, where
    /// NetworkAccess is read-only and follows the device's connection.
    /// </summary>
    public static class Connectivity { public static NetworkAccess NetworkAccess { get; set; } = NetworkAccess.Internet; }

    // There is no browser: the address is printed.
    public static class Browser
    {
        public static Task OpenAsync(string uri)
        {
            Console.WriteLine($"Browser: open {uri}");
            return Task.CompletedTask;
        }
    }

    public static class FileSystem
    {
        public static string AppDataDirectory => Directory.CreateDirectory(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "MintInventory")).FullName;
    }
}

namespace Acr.UserDialogs
{
    public interface IUserDialogs { }
}

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage { }
}

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation
    {
        readonly List<PopupPage> popupStack = new();
        public static PopupNavigation Instance { get; } = new PopupNavigation();
        public IReadOnlyList<PopupPage> PopupStack => popupStack;

        public Task PushAsync(PopupPage page)
        {
            popupStack.Add(page);
            page.SendAppearing();
            return Task.CompletedTask;
        }

        public Task PopAsync()
        {
            if (popupStack.Count > 0)
            {
                popupStack[popupStack.Count - 1].SendDisappearing();
                popupStack.RemoveAt(popupStack.Count - 1);
            }
            return Task.CompletedTask;
        }
    }
}

namespace ZXing.Net.Mobile.Forms
{
    public delegate void ScanResultDelegate(Result result);

    // There is no camera: RaiseScanResult hands the page what a scan found.
    public class ZXingScannerPage : ContentPage
    {
        public bool IsAnalyzing { get; set; }
        public event ScanResultDelegate OnScanResult;

        public void RaiseScanResult(Result result)
        {
            if (IsAnalyzing) OnScanResult?.Invoke(result);
        }
    }
}
