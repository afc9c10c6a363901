/*
 * Holds one product and raises PropertyChanged on each change, so bound entries and list cells
 * update.
 */
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace MintInventory.Models
{
    // A product defined on NewItemPage: its name, price (amount), image and scan state
    public class Product : INotifyPropertyChanged
    {
        string _name, _image;
        double _amount;
        bool _abortScan;

        public string name { get => _name; set { _name = value; Changed(); } }
        /// <summary>
        /// EURprice is derived from amount and has no setter, so this setter announces it too;
        /// amount 2.5 gives "2.50", with a dot under any culture.
        /// </summary>
        public double amount { get => _amount; set { _amount = value; Changed(); Changed(nameof(EURprice)); } }
        public string image { get => _image; set { _image = value; Changed(); } }
        public bool abortScan { get => _abortScan; set { _abortScan = value; Changed(); } }

        //The price as shown after "EUR"
        public string EURprice => amount.ToString("0.00", CultureInfo.InvariantCulture);

        public event PropertyChangedEventHandler PropertyChanged;

        void Changed([CallerMemberName] string propertyName = "") => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
