/*
 * Lets the user pick an existing or new account for a connected device, then pushes the matching
 * page with the same device and flag.
 */
using System;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ConnectCoreBLEConfigurator.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProvisionSelectPage : BluetoothContentPage
    {
        /// <summary>
        /// Handed unchanged to whichever page is pushed next, keeping the getting-started flow
        /// state along the navigation chain.
        /// </summary>
        bool isGettingStarted;
        public ProvisionSelectPage(ConnectCoreDevice device, bool isGettingStarted) : base(device)
        {
            InitializeComponent();
            // The toolbar's Disconnect binds to the device view model's command.
            BindingContext = new DeviceViewModelBase(device);
            this.isGettingStarted = isGettingStarted;
            // Collapses one of two headers by zeroing its height: the navigator outside
            // getting-started, the section title inside it.
            if (!isGettingStarted)
            {
                GettingStartedNavigator.HeightRequest = 0;
            }
            else
            {
                SectionTitle.HeightRequest = 0;
            }
        }

        private async void UseExistingAccountButtonPressed(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ProvisionPage(device, isGettingStarted));
        }

        private async void CreateNewAccountButtonPressed(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new CreateAccountPage(device, isGettingStarted));
        }
    }
}
