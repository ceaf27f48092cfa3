using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms.Xaml;

namespace ConnectCoreBLEConfigurator.Pages
{
    /// <summary>
    /// Popup that asks for the Bluetooth password of the device.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordPage : PopupPage
    {
        /// <summary>
        /// The password entered, or null when the popup was closed without connecting.
        /// </summary>
        public string Password { get; private set; }

        /// <summary>
        /// Whether the user asked to store the password for the next connections.
        /// </summary>
        public bool StorePassword { get; private set; }

        /// <param name="authFailed">Whether the previous password was refused by the device.</param>
        public PasswordPage(bool authFailed)
        {
            InitializeComponent();

            ErrorLabel.IsVisible = authFailed;
        }

        private void OnConnectPressed(object sender, EventArgs e)
        {
            Password = PasswordControl.Password ?? "";
            StorePassword = StorePasswordSwitch.IsToggled;
            ClosePopup();
        }

        private void OnCancelPressed(object sender, EventArgs e)
        {
            ClosePopup();
        }

        private async void ClosePopup()
        {
            await PopupNavigation.Instance.PopAsync(true);
        }
    }
}
