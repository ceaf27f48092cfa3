/*
 * Lets the user set a new Bluetooth password on a connected device, either as the last step of a
 * getting-started flow or as a standalone page. The constructor fixes the mode, collapses the part
 * of the layout that mode does not use and binds a view model that holds the entered password.
 * Pressing the button sends the password to the device, saves its hashed form through the device
 * model and restarts the device's Bluetooth service. Only when both the change and the restart
 * succeed is the device disconnected and a success popup shown.
 */
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Utils;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ConnectCoreBLEConfigurator.Pages
{
    /// <summary>
    /// Page to change the Bluetooth password.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangeBTPasswordPage : BluetoothContentPage
    {
        // Messages.
        private const string MESSAGE_CHANGE_PASSWORD_ERROR = "There was an error configuring the new Bluetooth password";
        private const string MESSAGE_CHANGE_PASSWORD_SUCCESS = "The Bluetooth password has been updated correctly." +
            " You will be asked to enter the new password in the next connection.";
        private const string MESSAGE_GETTING_STARTED_FINISH = "You have successfully completed the setup." +
            " Start exploring all the available features and services at" +
            " 'https://demo.example/getting-started'";
        private const string MESSAGE_RESTART_SERVICE_ERROR = "Error updating Bluetooth password: Could not restart" +
            " Bluetooth service in the device.";

        // Subtitles.
        private const string SUBTITLE_GETTING_STARTED_FINISH = "Congratulations!";

        // Tasks.
        private const string TASK_CHANGE_PASSWORD = "Setting new Bluetooth password...";

        // Titles.
        private const string TITLE_CHANGE_PASSWORD_ERROR = "Set password error";
        private const string TITLE_CHANGE_PASSWORD_SUCCESS = "Password changed!";

        /// <summary>
        /// Chosen once in the constructor; it decides which widget is collapsed, what the back
        /// button does and which success sound and popup are used.
        /// </summary>
        private readonly bool isGettingStarted;

        /// <summary>
        /// Change Bluetooth password page constructor.
        /// </summary>
        /// <param name="device">The ConnectCore device instance.</param>
        /// <param name="isGettingStarted">Whether or not this is the getting started process.</param>
        public ChangeBTPasswordPage(ConnectCoreDevice device, bool isGettingStarted) : base(device)
        {
            InitializeComponent();

            this.isGettingStarted = isGettingStarted;

            // Setting HeightRequest to 0 collapses a widget without removing it: the navigator is
            // collapsed outside getting-started mode, and the section title is collapsed inside
            // it.
            if (!isGettingStarted)
            {
                GettingStartedNavigator.HeightRequest = 0;
            }
            else
            {
                SectionTitle.HeightRequest = 0;
            }
            // The button handler reads the password back from this view model, so the view model
            // must stay the BindingContext.
            BindingContext = new ViewModels.ChangeBTPasswordPageViewModel(device);

            CheckBackButtonOverride();
        }

        /// <summary>
        /// Check if back button must be overrided or go to previous page.
        /// </summary>
        private void CheckBackButtonOverride()
        {
            // When the override is disabled, no custom action is set and the back button keeps its
            // default behaviour.
            if (EnableBackButtonOverride)
            {
                CustomBackButtonAction = async () =>
                {
                    if (isGettingStarted)
                    {
                        // Quitting getting-started mode ends the session, so the user is asked
                        // first and the device is disconnected only after a "yes".
                        bool exit = await DisplayAlert(
                        ConfigureNetworkPage.TITLE_CANCEL_GETTING_STARTED,
                        ConfigureNetworkPage.MESSSAGE_CANCEL_GETTING_STARTED,
                        BUTTON_YES,
                        BUTTON_NO);
                        if (exit)
                        {
                            DisconnectDevice();
                        }
                    }
                    else
                    {
                        NavigateBack();
                    }
                };
            }
        }

        /// <summary>
        /// Sets a new password for the Bluetooth connection.
        /// </summary>
        private async void ChangePasswordButtonPressed(object sender, EventArgs e)
        {
            // The password is read before the background task starts, so later edits in the field
            // do not affect the value that is sent.
            string password = (BindingContext as ViewModels.ChangeBTPasswordPageViewModel).Password;
            // Task.Run keeps the device calls off the caller's thread; the loading dialog spans
            // only the password change, not the storing or restart steps.
            await Task.Run(async () =>
            {
                ShowLoadingDialog(TASK_CHANGE_PASSWORD);
                bool success = await device.ChangeBluetoothPassword(password);
                HideLoadingDialog();

                // On success, the hashed form is saved first because later connections are
                // authenticated with that stored value rather than the plain text.
                if (success)
                {
                    // Update device configuration with the changed password, stored as the connect flow passes it.
                    await device.SetStoredPassword(Models.Bluetooth.ConnectCoreBLEDevice.HashPassword(password));

                    // Restart BT service to apply changes.
                    if (await device.RestartBluetoothService())
                    {
                        // Disconnecting after the restart matters because the next connection must
                        // use the new password, which the success message tells the user.
                        DisconnectDevice();
                        // Getting-started mode ends with the longer success sound and the
                        // completion message, while the standalone page gives a short
                        // confirmation.
                        if (isGettingStarted)
                        {
                            SoundUtils.PlayAudioFile(SoundUtils.SUCCESS_SOUND);
                            PopupWithIcon.DisplaySuccess(
                                null,
                                SUBTITLE_GETTING_STARTED_FINISH,
                                MESSAGE_GETTING_STARTED_FINISH);
                        }
                        else
                        {
                            SoundUtils.PlayAudioFile(SoundUtils.SUCCESS_SHORT_SOUND);
                            PopupWithIcon.DisplaySuccess(
                                null,
                                TITLE_CHANGE_PASSWORD_SUCCESS,
                                MESSAGE_CHANGE_PASSWORD_SUCCESS);
                        }
                    }
                    else
                    {
                        // At this point the password has already been changed and stored, but the
                        // service restart failed, so this has its own message.
                        DisplayAlert(
                            TITLE_CHANGE_PASSWORD_ERROR,
                            MESSAGE_RESTART_SERVICE_ERROR);
                    }
                }
                else
                {
                    // When the change itself fails, nothing is stored and the device stays
                    // connected.
                    DisplayAlert(
                        TITLE_CHANGE_PASSWORD_ERROR,
                        MESSAGE_CHANGE_PASSWORD_ERROR);
                }
            });
        }
    }
}
