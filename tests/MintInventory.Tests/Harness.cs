/*
 * Gives the tests shared helpers: Open points Settings at the local inventory server, creates a
 * new App and navigates by route; All walks an element's logical tree, which Click and Login use
 * to find controls by type or button text. Tests run one at a time, as set below, because they
 * share static state such as Shell.Current and Alerts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MintInventory.CommonServices;
using MintInventory.Controls;
using MintInventory.Views;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MintInventory.Tests;

// Starts the app, and the API replacement once on a free loopback port; records the alerts the app shows
static class Harness
{
    public static readonly List<AlertArguments> Alerts = new();
    static readonly Lazy<string> server = new(() =>
    {
        // Port 0 lets the system pick a free port, and Urls then holds the bound address; the Lazy
        // starts the server on the first read of server.Value only.
        var api = InventoryApi.Server.Build(["--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning"]);
        api.StartAsync().Wait();
        return api.Urls.First() + "/";
    });

    static Harness() => MessagingCenter.Subscribe<Page, AlertArguments>(Alerts, "Xamarin.SendAlert", (page, alert) => Alerts.Add(alert));

    public static Shell Open(string route)
    {
        Settings.Default.ServerUrl = server.Value;
        new App();
        Shell.Current.GoToAsync(route);
        return Shell.Current;
    }

    public static IEnumerable<Element> All(Element element) => element.LogicalChildren.SelectMany(All).Prepend(element);
    public static void Click(Element page, string text) => All(page).OfType<Button>().First(b => b.Text == text).SendClicked();
    public static string LastAlert => Alerts.LastOrDefault()?.Message;

    public static async Task Until(Func<bool> done)
    {
        // Polls every 20 ms for up to 500 tries, about ten seconds, then asserts, so a timeout
        // fails the test.
        for (var i = 0; i < 500 && !done(); i++) await Task.Delay(20);
        Assert.True(done());
    }

    // Types the credentials into LoginPage and presses Login; waits for the item list or an alert
    public static async Task<Shell> Login(string userName, string password)
    {
        var page = Open("//LoginPage").CurrentPage;
        var entries = All(page).OfType<TextBox>().ToList();
        entries[0].Text = userName;
        entries[1].Text = password;
        // Counting alerts first lets the wait below tell a new alert from older ones.
        var alerts = Alerts.Count;
        Click(page, "Login");
        await Until(() => !Loading.Instance.IsVisible && (Shell.Current.CurrentPage is ItemsPage || Alerts.Count > alerts));
        return Shell.Current;
    }
}
