using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace MintInventory.Models
{
    // A product defined on NewItemPage: its name, price (amount), image and scan state
    public class Product : INotifyPropertyChanged
    {
        string _name;
        public string name { get => _name; set => SetProperty(ref _name, value); }

        double _amount;
        public double amount
        {
            get => _amount;
            set { SetProperty(ref _amount, value); OnPropertyChanged(nameof(EURprice)); }
        }

        string _image;
        public string image { get => _image; set => SetProperty(ref _image, value); }

        //The price as shown after "EUR"
        public string EURprice => amount.ToString("0.00", CultureInfo.InvariantCulture);

        bool _abortScan;
        public bool abortScan { get => _abortScan; set => SetProperty(ref _abortScan, value); }

        public event PropertyChangedEventHandler PropertyChanged;

        void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = "")
        {
            field = value;
            OnPropertyChanged(propertyName);
        }

        void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
