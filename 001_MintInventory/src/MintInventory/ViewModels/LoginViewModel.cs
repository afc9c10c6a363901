using System;
using System.Diagnostics;
using MintInventory.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using MintInventory.Interfaces;
using MintInventory.Views;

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


        public LoginViewModel(LoginPage logInpage)
        {
            LoginCommand = new Command(LoginRequest);
            ForgotPasswordCommand = new Command(ForgotPasswordRequest);
        }

        async void LoginRequest()
        {
            if (NetworkReachability())
            {
                ShowLoading();
                try{
                    var getData = await APIConsumer.SharedInstance.LogIn(UserName, Password);
                    if (getData == "Authenticated Successfully")
                    {
                        GetData(UserName);
                        Preferences.Clear();
                        SaveCredential(UserName, Password);
                        await Application.Current.MainPage.Navigation.PopAsync();
                    }
                    else
                    {
                        AlertMessage("Error", getData);
                    }
                }
                catch(Exception e){
                    AlertMessage("Error", e.Message);
                    Trace.WriteLine(e);
                }
                HideLoading();
            }
        }

        void ForgotPasswordRequest()
        {
        }
    }
}
