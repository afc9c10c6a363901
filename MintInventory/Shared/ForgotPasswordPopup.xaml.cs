/*
 * Code-behind for a popup that takes a user name and passes it to APIManager.ForgotPassword.
 * Cancel closes the popup, and Forgot shows the reply or the exception message in an alert before
 * closing it.
 */
#pragma warning disable 1591

namespace MintInventory.Shared {
    using System;
    using global::MintInventory.Managers;
    using global::Rg.Plugins.Popup.Services;
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class ForgotPasswordPopup : global::Rg.Plugins.Popup.Pages.PopupPage {
        
        public ForgotPasswordPopup() {
            InitializeComponent();
        }
        
        private async void ButtonCancel_OnClicked(object sender, System.EventArgs e) {
            await PopupNavigation.Instance.PopAsync();
        }
        
        private async void ButtonForgot_OnClicked(object sender, System.EventArgs e) {
            // A blank name shows an alert and keeps the popup open, and no request is made.
            if (string.IsNullOrWhiteSpace(UserName.Text)) {
                await DisplayAlert("Forgot password", "Please enter your user name.", "OK");
                return;
            }
            try {
                await DisplayAlert("Forgot password", await new APIManager().ForgotPassword(UserName.Text), "OK");
            }
            catch (Exception ex) {
                await DisplayAlert("Error", ex.Message, "OK");
            }
            // Runs after both success and failure, so every attempted request closes the popup.
            await PopupNavigation.Instance.PopAsync();
        }
    }
}

#pragma warning restore 1591
