/*
 * Shows and hides a loading indicator by switching the visibility of the shared Loading.Instance.
 */
using Acr.UserDialogs;
using MintInventory.Interfaces;
using Xamarin.Forms;

namespace MintInventory.CommonServices
{
    public class UserDialogService : IUserDialogService
    {
        protected readonly IUserDialogs userDialogs;

        public UserDialogService()
        {
        }

        public void ShowLoading()
        {
            // Visibility is only set when it would change, so calling this repeatedly is harmless.
            if (Loading.Instance.IsVisible == false)
                Loading.Instance.IsVisible = true;
        }

        public void HideLoading()
        {
            if (Loading.Instance.IsVisible)
                Loading.Instance.IsVisible = false;
        }
    }
}
