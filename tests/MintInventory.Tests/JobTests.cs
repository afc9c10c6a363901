/*
 * Drives the app end to end: StartTests launch it through the iOS delegate and check the first
 * page and the text box renderer, while LoginTests, ItemTests, NewItemTests and MenuTests open
 * pages by route or log in against the local inventory server, press buttons, then check pages,
 * alerts, view models and stored data. Each test builds a new App, but static state such as
 * App.ItemSearchViewModel and the server's stored items carries over between tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MintInventory.CommonServices;
using MintInventory.Controls;
using MintInventory.Managers;
using MintInventory.Models;
using MintInventory.Shared;
using MintInventory.ViewModels;
using MintInventory.Views;
using Rg.Plugins.Popup.Services;
using UIKit;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.iOS;
using Xunit;
using static MintInventory.Tests.Harness;

namespace MintInventory.Tests;

public class StartTests
{
    static Page Start()
    {
        // Touching iOS.AppDelegate loads its assembly, so UIApplication.Main, which searches only
        // loaded assemblies, can find the delegate registered as AppDelegate.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(iOS.AppDelegate).TypeHandle);
        // Main returns after FinishedLaunching here, so the shell's current page can be read next.
        UIApplication.Main([], null, "AppDelegate");
        return Shell.Current.CurrentPage;
    }

    [Fact]
    public void Start_shows_AppShell_on_LoginPage_with_the_logo()
    {
        var page = Start();
        Assert.IsType<AppShell>(Application.Current.MainPage);
        Assert.IsType<LoginPage>(page);
        // The logo comes from an embedded resource stream; its first byte is compared with the
        // expected one to show that image data was found.
        var logo = (StreamImageSource)All(page).OfType<Image>().Single().Source;
        Assert.Equal(0x89, logo.Stream().ReadByte());
    }

    [Fact]
    public void TextBox_renderer_draws_its_border_line_in_the_BorderColor()
    {
        var textBox = All(Start()).OfType<TextBox>().First();
        // Platform keeps the renderer that Start created for each rendered element, here the text
        // box's.
        var renderer = (EntryRenderer)Platform.GetRenderer(textBox);
        var field = renderer.Control;
        Assert.Equal(UITextBorderStyle.Line, field.BorderStyle);
        // The renderer adds a single layer as the bottom border line, drawn in BorderColor.
        var line = Assert.Single(field.Layer.Sublayers);
        Assert.Equal(textBox.BorderColor.ToCGColor(), line.BackgroundColor);
        // The line sits one unit above the field's bottom, so its Y is the requested height minus
        // one.
        Assert.Equal(textBox.HeightRequest - 1, line.Frame.Y);
        textBox.BorderColor = Graphics.Theme.dark;
        // Changing BorderColor must recolour the same layer, not add another.
        Assert.Same(line, Assert.Single(field.Layer.Sublayers));
        Assert.Equal(Graphics.Theme.dark.ToCGColor(), line.BackgroundColor);
        renderer.Frame = new CoreGraphics.CGRect(0, 0, 300, 50);
        renderer.LayoutSubviews();
        // After layout a 300 by 50 frame puts the line at Y 49, spanning the full width of 300
        // with height 1.
        Assert.Equal(new CoreGraphics.CGRect(0, 49, 300, 1), line.Frame);
    }
}

public class LoginTests
{
    [Fact]
    public async Task Good_login_opens_the_item_list_with_the_users_items()
    {
        var shell = await Login("demo", "mint2026");
        Assert.IsType<ItemsPage>(shell.CurrentPage);
        // DownloadOnHandList returns only items of the user's AgencyID, so the list holds "Copper
        // pipe 15mm" but must not hold "PVC pipe".
        Assert.Contains(App.ItemSearchViewModel.Items, i => i.MaterialName == "Copper pipe 15mm");
        Assert.DoesNotContain(App.ItemSearchViewModel.Items, i => i.MaterialName == "PVC pipe");
        // A good login stores the user name in Preferences under Constants.Username, and the
        // indicator must be hidden again.
        Assert.Equal("demo", Preferences.Get(Constants.Username, ""));
        Assert.False(Loading.Instance.IsVisible);
    }

    [Fact]
    public async Task Refused_login_stays_on_LoginPage_with_an_alert()
    {
        // Each refusal shows the server's answer as the alert's message.
        Assert.IsType<LoginPage>((await Login("demo", "wrong")).CurrentPage);
        Assert.Equal("Wrong password for user 'demo'", LastAlert);
        await Login("", "");
        Assert.Equal("User name and password are required", LastAlert);
        // Without network access the login must stay on LoginPage with an alert titled Network;
        // finally restores access for the tests that follow.
        Connectivity.NetworkAccess = NetworkAccess.None;
        try { Assert.IsType<LoginPage>((await Login("demo", "mint2026")).CurrentPage); }
        finally { Connectivity.NetworkAccess = NetworkAccess.Internet; }
        Assert.Equal("Network", Alerts.Last().Title);
    }

    [Fact]
    public async Task Forgot_password_asks_the_server_for_a_named_user()
    {
        async Task<string> Forgot(string userName)
        {
            Click(Open("//LoginPage").CurrentPage, "Forgot password?");
            var popup = (ForgotPasswordPopup)PopupNavigation.Instance.PopupStack.Last();
            popup.UserName.Text = userName;
            Click(popup, "Forgot");
            // A known or unknown name closes the popup after the server answers; an empty name
            // leaves it open, so the wait ends at once.
            await Until(() => !PopupNavigation.Instance.PopupStack.Contains(popup) || userName == "");
            return LastAlert;
        }
        Assert.Equal("A password reset link for 'demo' was sent to demo@mint.example", await Forgot("demo"));
        Assert.Equal("Unknown user 'nobody'", await Forgot("nobody"));
        Assert.Equal("Please enter your user name.", await Forgot(""));
        // The popup for the empty name is still open, so Cancel on it must empty the popup stack.
        Click(PopupNavigation.Instance.PopupStack.Last(), "Cancel");
        Assert.Empty(PopupNavigation.Instance.PopupStack);
    }

    [Fact]
    public void Logout_goes_back_to_LoginPage()
    {
        var shell = Open("//ItemsPage");
        // Logout is a MenuItem among the shell's items, not a page, so it is clicked directly.
        shell.Items.OfType<Xamarin.Forms.MenuItem>().Single(i => i.Text == "Logout").SendClicked();
        Assert.IsType<LoginPage>(shell.CurrentPage);
    }

    [Fact]
    public void About_opens_the_web_page()
    {
        var about = (AboutPage)Open("//AboutPage").CurrentPage;
        var output = new StringWriter();
        // The opened web address is read from captured console output.
        Console.SetOut(output);
        Click(about, "Learn more");
        Assert.Equal("About", about.Title);
        Assert.Contains("https://aka.ms/xamarin-quickstart", output.ToString());
    }
}

public class ItemTests
{
    [Fact]
    public async Task Item_list_search_picks_and_deletes_items()
    {
        var shell = await Login("demo", "mint2026");
        var handler = (ItemSearchHandler)Shell.GetSearchHandler(shell.CurrentPage);
        // The query matches names regardless of case: "COPPER" finds items 101 and 103, sorted by
        // MaterialID for a stable order.
        handler.Query = "COPPER";
        var found = handler.ItemsSource.Cast<MaterialItem>().OrderBy(i => i.MaterialID).ToList();
        Assert.Equal([101, 103], found.Select(i => i.MaterialID ?? 0));
        // Selecting a result opens the detail page with that same item as its view model's Item.
        handler.SendItemSelected(found[1]);
        var detail = shell.CurrentPage;
        Assert.Same(found[1], ((ItemDetailViewModel)detail.BindingContext).Item);
        Assert.Contains(All(detail).OfType<Label>(), l => l.Text == "Copper elbow");

        await shell.GoToAsync("..");
        // Back on the list, a row is built from the template and bound to the elbow so its Delete
        // action can be clicked; the item must then leave both the view model's list and the data
        // store.
        var cell = (Cell)((ItemsPage)shell.CurrentPage).ItemsListView.ItemTemplate.CreateContent();
        cell.BindingContext = found[1];
        cell.ContextActions.Single().SendClicked();
        Assert.DoesNotContain(found[1], App.ItemSearchViewModel.Items);
        Assert.Null(await App.ItemSearchViewModel.DataStore.GetItemAsync(103));
    }

    [Fact]
    public async Task Item_detail_adds_refuses_and_saves_stock()
    {
        var shell = await Login("demo", "mint2026");
        var list = ((ItemsPage)shell.CurrentPage).ItemsListView;
        var valve = App.ItemSearchViewModel.Items.Single(i => i.MaterialID == 102);
        // Setting SelectedItem opens the detail page, and the list clears its selection, which
        // lets the same item be picked again below.
        list.SelectedItem = valve;
        Assert.Null(list.SelectedItem);
        var detail = (ItemDetailPage)shell.CurrentPage;
        // Delete stock with no quantity entered gives the not-enough-stock alert.
        Click(detail, "Delete stock");
        Assert.Equal("Not enough stock to delete!", LastAlert);
        All(detail).OfType<TextBox>().Single().Text = "4";
        // Adding 4 raises the valve from 3 to 7 and returns to the list.
        Click(detail, "Add stock");
        Assert.Equal(7, valve.OnHandQuantity);
        Assert.IsType<ItemsPage>(shell.CurrentPage);

        list.SelectedItem = valve;
        // Save sends the change to the server, so the wait polls DownloadOnHandList until item 102
        // shows 7 there.
        Click(shell.CurrentPage, "Save");
        await Until(() => new APIManager().DownloadOnHandList("demo").Result.OnHandDownloadDataList.Any(i => i.MaterialID == 102 && i.OnHandQuantity == 7));
    }
}

public class NewItemTests
{
    /// <summary>
    /// Opens the new item page through the list's only toolbar item; the first three text boxes are
    /// name, price and image, in page order.
    /// </summary>
    static NewItemPage Fill(string name, string price, string image, string quantity, string warehouse)
    {
        var shell = Open("//ItemsPage");
        shell.CurrentPage.ToolbarItems.Single().SendClicked();
        var page = (NewItemPage)shell.CurrentPage;
        var entries = All(page).OfType<TextBox>().ToList();
        (entries[0].Text, entries[1].Text, entries[2].Text, page.Q.Text, page.W.Text) = (name, price, image, quantity, warehouse);
        return page;
    }

    [Fact]
    public void Save_adds_the_stock_and_the_product()
    {
        // Save must add a stock item and, through the AddItem message, a product in InventoryClass
        // whose price 2.5 shows as "2.50".
        Click(Fill("Steel bolt", "2.5", "bolt.png", "30", "Main"), "Save");
        Assert.IsType<ItemsPage>(Shell.Current.CurrentPage);
        Assert.Contains(App.ItemSearchViewModel.Items, i => i.MaterialName == "Steel bolt" && i.OnHandQuantity == 30);
        Assert.Contains(DependencyService.Get<InventoryClass>().Products, p => p.name == "Steel bolt" && p.EURprice == "2.50");
    }

    [Fact]
    public void Incomplete_or_wrong_input_is_refused()
    {
        // An empty price keeps the page open with the product alert.
        var page = Fill("Nut", "", "nut.png", "1", "Main");
        Click(page, "Save");
        Assert.Same(page, Shell.Current.CurrentPage);
        Assert.Equal("Product is not completely defined (image, name and price are mandatory)!", LastAlert);
        // A missing warehouse and a quantity that is not a number are each refused, and no Nut is
        // added.
        Click(Fill("Nut", "1", "nut.png", "1", ""), "Save");
        Assert.Equal("Please enter all required fields.", LastAlert);
        Click(Fill("Nut", "1", "nut.png", "many", "Main"), "Save");
        Assert.Equal("Please enter a valid number for item quantity.", LastAlert);
        Assert.DoesNotContain(App.ItemSearchViewModel.Items, i => i.MaterialName == "Nut");
        // Removing 1000 is refused as more than the stock held.
        Click(Fill("Steel bolt", "", "", "1000", "Main"), "Remove stock");
        Assert.Equal("Not enough stock to remove!", LastAlert);
    }

    [Fact]
    public void Scan_describes_the_product()
    {
        var page = Fill("Washer", "0.1", "", "", "");
        Click(page, "Scan");
        ((ZXingScanningPage)Shell.Current.CurrentPage).RaiseScanResult(new ZXing.Result("4006381333931", null, null, ZXing.BarcodeFormat.EAN_13));
        // After a scan result the scan page goes back to the new item page, and desc then
        // describes the product with its price at two decimals, 0.1 giving 0.10.
        Assert.Same(page, Shell.Current.CurrentPage);
        Assert.Equal("Product 'Washer' price EUR 0.10", page.desc.Text);
    }
}

public class MenuTests
{
    static Page Choose(int entry)
    {
        var menu = (MenuPage)Open("//MenuPage").CurrentPage;
        // Adds a product with a comma in its name before choosing a menu entry; entry 0 opens
        // Sales and entry 1 CSV-Export, as the tests check.
        DependencyService.Get<InventoryClass>().Products.Add(new Product { name = "Tape, red", amount = 3 });
        menu.forms_menu_list.SelectedItem = menu.forms_menu_list.ItemsSource.Cast<HomeMenuItem>().ElementAt(entry);
        return Shell.Current.CurrentPage;
    }

    [Fact]
    public void Sales_lists_the_products_with_their_price()
    {
        var list = All(Choose(0)).OfType<ListView>().Single();
        var product = list.ItemsSource.Cast<Product>().Last();
        var cell = (Cell)list.ItemTemplate.CreateContent();
        cell.BindingContext = product;
        // A row shows the name, the fixed EUR label and the price, amount 3 giving "3.00".
        Assert.Equal(["Tape, red", "EUR", "3.00"], All(cell).OfType<Label>().Select(l => l.Text));
        // Going back and choosing Sales again must open SalePage anew.
        Shell.Current.GoToAsync("..");
        Assert.IsType<SalePage>(Choose(0));
    }

    [Fact]
    public void Csv_export_writes_the_products()
    {
        var page = (SettingsPage)Choose(1);
        var lines = File.ReadAllLines(page.FilePath.Text);
        Assert.Equal("Name,Price EUR", lines[0]);
        // The name is quoted, so its comma stays inside one field, and the page must show exactly
        // the file's text.
        Assert.Equal("\"Tape, red\",3.00", lines.Last());
        Assert.Equal(File.ReadAllText(page.FilePath.Text), page.CsvText.Text);
    }
}
