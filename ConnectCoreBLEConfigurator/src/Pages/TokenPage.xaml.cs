using System;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using ConnectCoreBLEConfigurator.Exceptions;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Services;
using ConnectCoreBLEConfigurator.Utils;
using ConnectCoreBLEConfigurator.ViewModels;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ConnectCoreBLEConfigurator.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TokenPage : PopupPage
    {
		#region Constants
		public const string ACTIVATION_TOKEN_TAG = "ActivationTokenReceived";

		public const string TITLE_ERROR_REQUEST_TOKEN = "Request token error";
		public const string MESSAGE_ERROR_REQUEST_TOKEN = "There was an error requesting the activation token: {0}";
		public const string TASK_REQUEST_TOKEN = "Requesting new activation token...";
        #endregion

        #region Variables
        private readonly AccountInformation accountInformation;
        private bool activatePressed;
        #endregion

        #region Constructors
        public TokenPage(AccountInformation accountInformation)
        {
			this.accountInformation = accountInformation;

            InitializeComponent();

            BindingContext = new TokenPageViewModel();
			ListenForActivationTokenSMS();

		}
		#endregion

		#region PopupPage methods implementation
		protected override void OnAppearing()
        {
            base.OnAppearing();

            TokenControl.Focus();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Unsubscribing here pairs with the subscription made in the constructor, so an SMS
            // arriving after the popup is gone does not set the token or try to pop again.
            MessagingCenter.Unsubscribe<string>(this, ACTIVATION_TOKEN_TAG);
        }

        /// <summary>
        /// Returning false keeps the popup open on an outside tap, so it only closes through
        /// Activate or an SMS code.
        /// </summary>
        protected override bool OnBackgroundClicked()
        {
            // Prevent popup closing
            return false;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Listens for the token received by SMS.
        /// This method will automatically set the token in the text entry field,
        /// mark the activate action as pressed and close the dialog.
        /// </summary>
        private void ListenForActivationTokenSMS()
        {
            MessagingCenter.Subscribe<string>(this, ACTIVATION_TOKEN_TAG, (token) => {
				// Runs off the UI thread so the two sleeps delay the close without freezing the
				// popup; only the PopAsync call is marshalled back to the main thread.
				Task.Run(() => {
					var viewModel = this.BindingContext as TokenPageViewModel;

					// Make sure the user reads the service message
					Thread.Sleep(2500);

					// Update the token
					viewModel.Token = token;
					// Set before the popup closes so that a caller reading ActivatePressed after
					// dismissal treats the SMS code as an activation, the same as pressing the
					// button.
					activatePressed = true;

					// Wait for the user to see the token filled
					Thread.Sleep(1000);

					// Close the dialog
					Device.BeginInvokeOnMainThread(() => {
						ClosePopup();
					});
				});
			});

            // Start SMSRetriever
            DependencyService.Get<ISMSDependencyService>().StartSMSRetriever();
		}

		/// <summary>
		/// Called when the 'Activate' button is pressed.
		/// </summary>
		/// <param name="sender">Element where the event was initiated.</param>
		/// <param name="e">Event arguments.</param>
		private void OnActivatePressed(object sender, EventArgs e)
        {
			activatePressed = true;
			ClosePopup();
		}

		/// <summary>
		/// Called when the 'Send token' button is pressed.
		/// </summary>
		/// <param name="sender">Element where the event was initiated.</param>
		/// <param name="e">Event arguments.</param>
		private void OnSendTokenPressed(object sender, EventArgs e)
        { 
            Task.Run(() => {
                try
                {
	                // Posted to the main thread and not awaited, so the request can start before
	                // the loading dialog is shown; the hide in the finally block is queued after
	                // it, so the two stay in order.
	                Device.BeginInvokeOnMainThread(() => {
                        UserDialogs.Instance.ShowLoading(TASK_REQUEST_TOKEN);
                    });
                    // Only CloudServicesException is caught; any other exception ends the
                    // background task without an alert, though the finally block still hides the
                    // loading dialog.
                    CloudServicesUtils.RequestActivationToken(accountInformation);
                }
                catch (CloudServicesException exc)
                {
	                Device.BeginInvokeOnMainThread(() => {
                        DisplayAlert(TITLE_ERROR_REQUEST_TOKEN, string.Format(MESSAGE_ERROR_REQUEST_TOKEN, exc.Message), CustomContentPage.BUTTON_CLOSE);
                    });
                }
				finally
				{
					Device.BeginInvokeOnMainThread(() => {
						UserDialogs.Instance.HideLoading();
					});
				}
            });
		}

		private async void ClosePopup()
        {
            await PopupNavigation.Instance.PopAsync(true);
        }
		#endregion

		#region Public methods
		/// <summary>
		/// Gets the entered token.
		/// </summary>
		/// <returns>The entered token.</returns>
		public string GetToken()
        {
            // Returns whatever text is bound to the view model, which may be empty or shorter than
            // six digits if the popup was dismissed some other way.
            return (BindingContext as TokenPageViewModel).Token;
        }

        /// <summary>
        /// Gets the information if the activate button was pressed.
        /// </summary>
        /// <returns>Whether the activate button was pressed or not.</returns>
        public bool ActivatePressed()
        {
            return activatePressed;
        }
		#endregion
	}
}
