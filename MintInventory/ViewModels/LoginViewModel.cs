/*
 * Drives the login page: the login command checks for internet access, shows a loading dialog and
 * calls the API. On the exact success reply it downloads the user's on-hand items into the data
 * store, clears stored preferences, saves the user name and an authenticated flag, then hands
 * control back to the page. Any other reply, or an exception, is shown as an alert; the
 * forgot-password command opens a popup.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using MintInventory.Managers;
using MintInventory.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using MintInventory.Interfaces;
using MintInventory.Views;
using MintInventory.Shared;
using Rg.Plugins.Popup.Services;

namespace MintInventory.ViewModels
{
    public partial class LoginViewModel : BaseViewModel
    {
        public Command LoginCommand { get; set; }
        public Command ForgotPasswordCommand { get; set; }

        string userName="";
        public string UserName { get => userName; set => userName = value; }

        string password = "";
        public string Password { get => password; set => password = value; }


        readonly LoginPage loginPage;
        readonly APIManager apiManager = new APIManager();

        public LoginViewModel(LoginPage logInpage)
        {
            loginPage = logInpage;
            LoginCommand = new Command(LoginRequest);
            ForgotPasswordCommand = new Command(ForgotPasswordRequest);
        }

        async void LoginRequest()
        {
            if (NetworkReachability())
            {
                ShowLoading();
                try{
                    var loginReply = await apiManager.Login(Password, UserName);
                    if (loginReply == "Authenticated Successfully")
                    {
                        // The download runs before preferences are touched, so if it throws the
                        // catch reports it and nothing is cleared or saved.
                        await GetData(UserName);
                        // Clearing first drops every earlier preference, so of the old values only
                        // the two saved next are present after this step.
                        Preferences.Clear();
                        SaveCredential(UserName, Password);
                        loginPage.Button_OnClicked(this, EventArgs.Empty);
                    }
                    else
                    {
                        AlertMessage("Error", loginReply);
                    }
                }
                catch(Exception e){
                    AlertMessage("Error", e.Message);
                    Trace.WriteLine(e);
                }
                // Reached after both success and caught failures, since the catch does not
                // rethrow.
                HideLoading();
            }
        }

        async void ForgotPasswordRequest()
        {
            await PopupNavigation.Instance.PushAsync(new ForgotPasswordPopup());
        }

        bool NetworkReachability()
        {
            if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                return true;
            // Any access level other than full internet, such as local or constrained, counts as
            // offline.
            AlertMessage("Network", "No internet connection. Please connect and try again.");
            return false;
        }

        void ShowLoading() => userDialogService.ShowLoading();

        void HideLoading() => userDialogService.HideLoading();

        /// <summary>
        /// The alert task is not awaited, so callers carry on while the dialog is showing.
        /// </summary>
        void AlertMessage(string title, string message) => Application.Current.MainPage.DisplayAlert(title, message, "OK");

        //Downloads the user's on-hand list into the data store
        async Task GetData(string userName)
        {
            var response = await apiManager.DownloadOnHandList(userName);
            foreach (var item in response.OnHandDownloadDataList)
                await DataStore.UpdateItemAsync(item);
        }

        //The password is not kept: Constants has no key for it
        void SaveCredential(string userName, string password)
        {
            Preferences.Set(Constants.Username, userName);
            Preferences.Set(Constants.IsAuthenticated, true);
        }
    }
}
