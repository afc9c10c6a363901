using Xamarin.Forms;

namespace MintInventory.CommonServices
{
    // The loading indicator that UserDialogService shows and hides; it stands on LoginPage
    public class Loading : ActivityIndicator
    {
        public static Loading Instance { get; } = new Loading();

        /// <summary>
        /// The constructor is private, so Instance is the only Loading. It starts hidden.
        /// </summary>
        Loading()
        {
            IsVisible = false;
        }
    }
}
