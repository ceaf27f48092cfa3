/*
 * Provisions the connected device with a cloud account from a page whose layout depends on whether
 * it is part of the getting-started flow. The constructor hides the provisioning setting rows,
 * shows either the getting-started navigator or the section title, and binds a view model built
 * from the device. The button handler runs on a background task: it takes credentials from the
 * view model, strips the device MAC and registers the device. A redirect-to-token failure leads to
 * requesting, awaiting and applying an activation token, while other failures end with an alert.
 * On success it shows a dialog and either continues to the Bluetooth password page or goes back
 * two levels.
 */
using System;
using ConnectCoreBLEConfigurator.Exceptions;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Utils;
using ConnectCoreBLEConfigurator.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ConnectCoreBLEConfigurator.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProvisionPage : BluetoothContentPage
    {

        const string TITLE_PROVISION_ERROR = "Provisining error";
        const string MESSAGE_PROVISION_ERROR = "Error provisioning device: {0}";
        const string TASK_PROVISION = "Provisining device...";
        const bool USE_CLOUD_SERVICES_PROVISION = true;

        /// <summary>
        /// Set once in the constructor; it decides which header is hidden and where the page
        /// navigates after a successful provision.
        /// </summary>
        readonly bool isGettingStarted;

        public ProvisionPage(ConnectCoreDevice device, bool isGettingStarted) : base(device)
        {
            InitializeComponent();

            this.isGettingStarted = isGettingStarted;

            //Hide provisioning settings
            DeviceSection.HeightRequest = 0;
            DeviceSection.Padding = 0;
            MACSetting.HeightRequest = 0;
            ServerSetting.HeightRequest = 0;
            // Outside getting-started mode the navigator is collapsed; inside it, the section
            // title is collapsed instead.
            if (!isGettingStarted)
            {
                GettingStartedNavigator.HeightRequest = 0;
            }
            else
            {
                SectionTitle.HeightRequest = 0;
            }
            // The button handler casts BindingContext back to this type, so it has to remain a
            // ProvisionPageViewModel.
            BindingContext = new ProvisionPageViewModel(device);
        }

        private async void ProvisionButtonPressed(object sender, EventArgs e)
        {
            // The provisioning calls run on a thread-pool task, which is why navigation below is
            // marshalled with BeginInvokeOnMainThread.
            await System.Threading.Tasks.Task.Run(async () =>
            {
                ShowLoadingDialog(TASK_PROVISION);
                var viewModel = BindingContext as ProvisionPageViewModel;
                var credentials = viewModel.GetDRMCredentials();

                // Removes every separator character, so with ':' as separator 00:40:9D:01:02:03
                // would become 00409D010203.
                string mac = device.DeviceInformation.MACAddress.Replace(MACUtils.MAC_SEPARATOR.ToString(), "");

                try
                {
                    CloudServicesUtils.RegisterDevice(credentials, mac);
                }
                catch (CloudServicesException ce)
                {
                    // Cloud provision failed, check if we have to handle activation
                    HideLoadingDialog();
                    // Only a redirect-to-token error starts the activation path; any other cloud
                    // error shows an alert and stops.
                    if (CloudServicesUtils.IsRedirectToToken(ce))
                    {
                        AccountInformation account = new AccountInformation()
                        {
                            Mac = mac,
                            User = credentials.User
                        };

                        try
                        {
                            // Request the activation token
                            ShowLoadingDialog(CreateAccountPage.TASK_REQUEST_TOKEN);
                            CloudServicesUtils.RequestActivationToken(account);
                            HideLoadingDialog();
                            // Wait for the activation token
                            string token = await CloudServicesUtils.WaitForActivationToken(account);
                            if (token == null)
                            {
                                throw new CloudServicesException(CreateAccountPage.MESSAGE_INVALID_TOKEN);
                            }
                            // Finally, activate the account with the received token
                            ShowLoadingDialog(TASK_PROVISION);
                            // RegisterDevice is not called again; once activation returns, control
                            // falls through to the shared success path.
                            CloudServicesUtils.ActivateAccount(account, token);
                        }
                        catch (CloudServicesException coe)
                        {
                            // Returning here skips the provisioned dialog and all navigation.
                            HideLoadingDialog();
                            DisplayAlert(TITLE_PROVISION_ERROR, string.Format(MESSAGE_PROVISION_ERROR, coe.Message));
                            return;
                        }

                    }
                    else
                    {
                        DisplayAlert(TITLE_PROVISION_ERROR, string.Format(MESSAGE_PROVISION_ERROR, ce.Message));
                        return;
                    }

                }
                // Reached either when registration succeeded at once or when activation completed
                // without an exception.
                HideLoadingDialog();
                CloudServicesUtils.DisplayProvisionedDialog();
                if (isGettingStarted)
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Navigation.PushAsync(new ChangeBTPasswordPage(device, isGettingStarted));
                    });
                }
                else
                {
                    // Removes the page just below this one before going back, so the user lands
                    // two levels up instead of returning to the previous page. With fewer than two
                    // pages on the stack the index is negative. Like the pop, it runs on the UI
                    // thread.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Navigation.RemovePage(Navigation.NavigationStack[Navigation.NavigationStack.Count - 2]);
                    });
                    // Called from the background task right after the page removal has been
                    // queued, not after it has run.
                    NavigateBack();
                }
            });
        }
    }
}
