using System;
using System.Threading.Tasks;
using ConnectCoreBLEConfigurator.Controls;
using ConnectCoreBLEConfigurator.Exceptions;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Utils;
using ConnectCoreBLEConfigurator.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ConnectCoreBLEConfigurator.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateAccountPage : BluetoothContentPage
    {
        #region Constants.

        public const string MESSAGE_DEVICE_PROVISIONED = "Device provisioned successfully.";
        /// <summary>
        /// {0} is filled with the phone number to confirm.
        /// </summary>
        public const string MESSAGE_CONFIRM_NUMBER = "We will send an activation token to this phone number: {0}\r\n\r\nPlease confirm that the phone number is correct.";
        public const string MESSAGE_INVALID_TOKEN = "Activation token is invalid or no token was provided.";

        /// <summary>
        /// {0} is filled with the exception message.
        /// </summary>
        const string MESSAGE_ACTIVATE_ERROR = "Could not activate account: {0}";
        const string MESSAGE_CREATE_ERROR = "Could not create new account: {0}";

        public const string TITLE_DEVICE_PROVISIONED = "Provision finished";
        const string TITLE_ACTIVATE_ERROR = "Activate account error";
        const string TITLE_CONFIRM_NUMBER = "Confirm phone number";
        const string TITLE_CREATE_ERROR = "Create account error";

        const string TASK_ACTIVATE_ACCOUNT = "Activating account...";
        const string TASK_CREATE_ACCOUNT = "Creating new account...";
        public const string TASK_REQUEST_TOKEN = "Requesting activation token...";

        #endregion

        #region Variables.

        /// <summary>
        /// Variable to indicate whether this creation of an account is part of the getting started flow.
        /// </summary>
        readonly bool isGettingStarted;

        #endregion

        #region Constructors.

        /// <summary>
        /// Class constructor. Instantiates a new <see cref="CreateAccountPage"/> object with the given parameters.
        /// </summary>
        /// <param name="device"><see cref="ConnectCoreDevice"/> associated to this page.</param>
        /// <param name="isGettingStarted">Flag indicating whether this creation of an account is part of the getting started flow.</param>
        public CreateAccountPage(ConnectCoreDevice device, bool isGettingStarted) : base(device)
        {
            InitializeComponent();

            this.isGettingStarted = isGettingStarted;

            // A height of 0 hides an element. Outside getting started the navigator is hidden;
            // within it the section title is hidden.
            if (!isGettingStarted)
            {
                GettingStartedNavigator.HeightRequest = 0;
            }
            else
            {
                SectionTitle.HeightRequest = 0;
            }

            // The view model is set after InitializeComponent. The button handler later casts
            // BindingContext back to this type.
            BindingContext = new CreateAccountPageViewModel(device);
        }

        #endregion

        #region Private methods.

        /// <summary>
        /// Method triggered when the create account button is pressed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event arguments.</param>
        async void CreateAccountButtonPressed(object sender, EventArgs e)
        {
            CreateAccountPageViewModel pageViewModel = (CreateAccountPageViewModel)BindingContext;
            // Work on a clone so the view model's current account stays unchanged if creation or
            // activation fails.
            AccountInformation accountInformation = (AccountInformation)pageViewModel.CurrentAccount.Clone();

            // Retrieve information from UI.
            accountInformation.User = userControl.Text;
            accountInformation.Password = passwordControl.Text;
            accountInformation.Email = emailControl.Text;
            accountInformation.FirstName = firstNameControl.Text;
            accountInformation.LastName = lastNameControl.Text;
            accountInformation.Company = companyControl.Text;
            accountInformation.Phone = phoneControl.Text;

            try
            {
                // First, create account. A refused creation is reported as a creation error below,
                // not as an activation error.
                try
                {
                    CreateAccount(accountInformation);
                }
                catch (CloudServicesException cloudServicesException)
                {
                    throw new Exception(cloudServicesException.Message, cloudServicesException);
                }

                // After creating, the activation token needs to be retrieved.
                // Once the token is available, activate the account with it.
                await ActivateAccountAsync(accountInformation);
                HideLoadingDialog();

                await DisplayAlert(TITLE_DEVICE_PROVISIONED, MESSAGE_DEVICE_PROVISIONED, BUTTON_OK);
                // The session is closed only after the success alert has been dismissed. Any
                // failure above skips this.
                CloudServicesUtils.Logout();

                // Within the getting started flow, setup moves forward to the Bluetooth password
                // step. Otherwise the user goes back to the screen that opened this one.
                if (isGettingStarted)
                {
                    await Navigation.PushAsync(new ChangeBTPasswordPage(device, isGettingStarted));
                }
                else
                {
                    await Navigation.PopAsync();
                }
            }
            catch (CloudServicesException cloudServicesException)
            {
                await DisplayAlert(TITLE_ACTIVATE_ERROR, string.Format(MESSAGE_ACTIVATE_ERROR, cloudServicesException.Message), BUTTON_OK);

                HideLoadingDialog();
            }
            catch (Exception exception)
            {
                await DisplayAlert(TITLE_CREATE_ERROR, string.Format(MESSAGE_CREATE_ERROR, exception.Message), BUTTON_OK);

                // Any other failure is reported as a creation error.
                HideLoadingDialog();
            }
        }

        /// <summary>
        /// Create a new account with the information given by the host user.
        /// </summary>
        void CreateAccount(AccountInformation accountInformation)
        {
            ShowLoadingDialog(TASK_CREATE_ACCOUNT);
            CloudServicesUtils.CreateAccount(accountInformation);
        }

        /// <summary>
        /// Wait until the user receives the activation token and activate the account.
        /// </summary>
        async Task ActivateAccountAsync(AccountInformation accountInformation)
        {
            string activationToken = await CloudServicesUtils.WaitForActivationToken(accountInformation);
            // A null token means no usable token came back. It is turned into a
            // CloudServicesException so it is handled by the activation error path.
            if (activationToken == null)
            {
                throw new CloudServicesException(MESSAGE_INVALID_TOKEN);
            }

            // The activation dialog is shown only after a token exists. While waiting, the
            // creation dialog is still up.
            ShowLoadingDialog(TASK_ACTIVATE_ACCOUNT);
            CloudServicesUtils.ActivateAccount(accountInformation, activationToken);
        }

        #endregion
    }
}
