using System;

namespace MintInventory
{
    // The app's settings: the text size and the inventory server's root address (MINTINVENTORY_SERVER, when set, gives it)
    public class Settings
    {
        public static Settings Default { get; } = new Settings();

        public double FontSize { get; set; } = 14;

        public string ServerUrl { get; set; } =
            (Environment.GetEnvironmentVariable("MINTINVENTORY_SERVER") ?? "https://inventory-api.example/").TrimEnd('/') + "/";
    }
}
