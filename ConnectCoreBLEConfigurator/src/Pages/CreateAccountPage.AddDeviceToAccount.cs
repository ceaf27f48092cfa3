/*
 * Handles the add-device button on the account-creation page. Once the user confirms the phone
 * number, it creates the account. If the cloud error says to, it requests an activation token
 * instead, then activates the account. The work runs on a background task, so dialogs and
 * navigation are marshalled to the main thread. Any cloud-services failure hides the loading
 * dialog, shows an error alert and stops the flow. On success it shows a provisioned dialog and
 * either moves on to the Bluetooth password page or drops the page below and goes back.
 */
using ConnectCoreBLEConfigurator.Controls;
using ConnectCoreBLEConfigurator.Exceptions;
using ConnectCoreBLEConfigurator.Utils;
using ConnectCoreBLEConfigurator.ViewModels;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.Pages
{
	public partial class CreateAccountPage : BluetoothContentPage
	{
        private async void AddDeviceToAccountClicked(object sender, EventArgs e)
        {
            // Account details are read once from the view model and reused for creation, the token
            // request and activation.
            var accountInformation = (BindingContext as CreateAccountPageViewModel).GetAccountInformation();
            bool confirmed = await DisplayQuestion(TITLE_CONFIRM_NUMBER,
            string.Format(MESSAGE_CONFIRM_NUMBER, accountInformation.Phone));

            // Declining the question leaves the page as it is and sends nothing.
            if (confirmed)
            {
                // Runs the flow off the UI thread; because the async lambda is awaited, the
                // handler completes only after the whole flow has finished.
                await Task.Run(async () =>
                {
                    try
                    {
                        CreateAccount(accountInformation);
                    }
                    catch (CloudServicesException csException)
                    {
                        HideLoadingDialog();

                        // A redirect-to-token error does not end the flow: once the token request
                        // succeeds, execution falls through to the activation step below.
                        if (CloudServicesUtils.IsRedirectToToken(csException))
                        {
                            ShowLoadingDialog(TASK_REQUEST_TOKEN);
                            try
                            {
                                CloudServicesUtils.RequestActivationToken(accountInformation);
                            }
                            catch (CloudServicesException requestTokenException)
                            {
                                HideLoadingDialog();
                                DisplayAlert(TITLE_CREATE_ERROR, string.Format(MESSAGE_CREATE_ERROR, requestTokenException.Message));
                                return;
                            }

                            HideLoadingDialog();
                        }

                        else
                        {
                            DisplayAlert(TITLE_CREATE_ERROR, string.Format(MESSAGE_CREATE_ERROR, csException.Message));
                            return;
                        }
                    }

                    try
                    {
                        await ActivateAccountAsync(accountInformation);
                    }
                    catch (CloudServicesException csException)
                    {
                        HideLoadingDialog();
                        DisplayAlert(TITLE_ACTIVATE_ERROR, string.Format(MESSAGE_ACTIVATE_ERROR, csException.Message));
                        return;
                    }

                    HideLoadingDialog();
                    CloudServicesUtils.DisplayProvisionedDialog();

                    // In the getting-started flow the next step is the Bluetooth password page for
                    // the same device.
                    if (isGettingStarted)
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Navigation.PushAsync(new ChangeBTPasswordPage(device, isGettingStarted));
                        });
                    }

                    else
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // Removes the page just beneath this one so that going back lands one
                            // level further, e.g. stack [A, B, this] becomes [A, this] and popping
                            // then returns to A.
                            Navigation.RemovePage(Navigation.NavigationStack[Navigation.NavigationStack.Count - 2]);
                        });

                        NavigateBack();
                    }
                });
            }
        }
	}
}
