#pragma warning disable 1591

namespace MintInventory.Shared {
    using System;
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class ForgotPasswordPopup : global::Rg.Plugins.Popup.Pages.PopupPage {
        
        public ForgotPasswordPopup() {
            InitializeComponent();
        }
        
        private async void ButtonCancel_OnClicked(object sender, System.EventArgs e) {
        }
        
        private async void ButtonForgot_OnClicked(object sender, System.EventArgs e) {
        }
    }
}

#pragma warning restore 1591
