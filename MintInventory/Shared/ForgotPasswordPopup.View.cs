using MintInventory.Controls;
using Xamarin.Forms;

namespace MintInventory.Shared
{
    // ForgotPasswordPopup as its XAML builds it: a user name entry, Forgot and Cancel
    public partial class ForgotPasswordPopup
    {
        internal TextBox UserName;

        /// <summary>
        /// UserName is the field the Forgot handler checks and sends.
        /// </summary>
        void InitializeComponent()
        {
            UserName = new TextBox();
            var forgot = new Button { Text = "Forgot" };
            forgot.Clicked += ButtonForgot_OnClicked;
            var cancel = new Button { Text = "Cancel" };
            cancel.Clicked += ButtonCancel_OnClicked;
            Content = new StackLayout { Children = { UserName, forgot, cancel } };
        }
    }
}
