/*
 * Base page that wraps alerts, yes/no questions, toasts, the loading indicator and navigation so
 * they can be called from any thread, each queuing its UI work onto the main thread. The
 * loadingShowing flag is set or cleared on the calling thread around the queued dialog call, so
 * repeated show or hide calls are ignored until the opposite call is made. CheckBluetooth chains
 * the Bluetooth, location and permission checks, alerting and stopping at the first one that
 * fails.
 */
using Acr.UserDialogs;
using ConnectCoreBLEConfigurator.Models;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.Pages
{
    public class CustomContentPage : ContentPage
    {
        internal const string BUTTON_OK = "OK";
        internal const string BUTTON_NO = "No";
        internal const string BUTTON_YES = "Yes";
        internal const string BUTTON_CLOSE = "Close";

        public const string QUESTION_DISCONNECT = "Are you sure you want to disconnect the device?";
        public const string TITLE_DISCONNECT_DEVICE = "Disconenct device";

        /// <summary>
        /// Bindable backing store for EnableBackButtonOverride; it defaults to false and uses
        /// OneWayToSource, so the page's value flows out to a bound source.
        /// </summary>
        public static readonly BindableProperty EnableBackButtonOverrideProperty =
            BindableProperty.Create(nameof(EnableBackButtonOverride), typeof(bool), typeof(BluetoothContentPage),
            false, BindingMode.OneWayToSource);

        public Action CustomBackButtonAction { get; set; }

        public bool EnableBackButtonOverride
        {
            get => (bool)GetValue(EnableBackButtonOverrideProperty);
            set => SetValue(EnableBackButtonOverrideProperty, value);
        }

        internal bool loadingShowing = false;

        /// <summary>
        /// Fire-and-forget overload that returns before the alert is shown or dismissed; it queues
        /// the three-argument base DisplayAlert with an OK button.
        /// </summary>
        public void DisplayAlert(string alertTitle, string alertMessage)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                DisplayAlert(alertTitle, alertMessage, BUTTON_OK);
            });
        }

        /// <summary>
        /// Bridges the main-thread alert back to the caller through a TaskCompletionSource, so a
        /// background task can await the answer: true for Yes, false for No.
        /// </summary>
        public Task<bool> DisplayQuestion(string questionTitle, string questionMessage)
        {
            TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
            Device.BeginInvokeOnMainThread(async () =>
            {
                bool result = await DisplayAlert(questionTitle, questionMessage, BUTTON_YES, BUTTON_NO);
                tcs.SetResult(result);
            });

            return tcs.Task;
        }

        public void DisplayToast(ToastConfig toastConfig)
        {
            Device.BeginInvokeOnMainThread(() => { UserDialogs.Instance.Toast(toastConfig); });
        }

        /// <summary>
        /// The flag is set before the queued dialog actually appears, so a second call made before
        /// the main thread runs it is still skipped.
        /// </summary>
        public void ShowLoadingDialog(string text)
        {
            if (loadingShowing)
                return;

            loadingShowing = true;

            Device.BeginInvokeOnMainThread(() =>
            {
                UserDialogs.Instance.ShowLoading(text);
            });
        }

        /// <summary>
        /// Hides only when the flag says a dialog is showing; the flag is cleared right after the
        /// hide is queued, not when it runs.
        /// </summary>
        public void HideLoadingDialog()
        {
            if (!loadingShowing)
                return;

            Device.BeginInvokeOnMainThread(() =>
            {
                UserDialogs.Instance.HideLoading();
            });

            loadingShowing = false;
        }

        /// <summary>
        /// Swaps the text by hiding and showing within one main-thread action, and leaves
        /// loadingShowing with whatever state it had.
        /// </summary>
        public void ReplaceLoadingDialog(string text)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.ShowLoading(text);
            });
        }

        /// <summary>
        /// Hides any loading dialog and then pops to the root page, both inside the same
        /// main-thread action.
        /// </summary>
        public void NavigateHome()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                HideLoadingDialog();
                await Navigation.PopToRootAsync();
            });
        }

        public void NavigateBack()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Navigation.PopAsync();
            });
        }

        /// <summary>
        /// Checks run in order: Bluetooth on, location services on, location permission, then
        /// Bluetooth permission; the first failure shows its own alert and returns false.
        /// </summary>
        public async Task<bool> CheckBluetooth()
        {
            if (!await BluetoothManager.IsEnabled())
            {
                DisplayAlert("Bluetooth disabled", "Bluetooth is required to work with the BLE devices, please turn it on.");
                return false;
            }

            if (!BluetoothManager.IsLocationEnabled())
            {
                DisplayAlert("Location disabled", "Location is required to work with BLE devices, please turn it on.");
                return false;
            }

            var permissionTaskCompletionSource = new TaskCompletionSource<bool>();
            // The permission request runs on the main thread, and its result is read with
            // Task.Result, which blocks the calling thread until the request completes.
            Device.BeginInvokeOnMainThread(async () =>
            {
                permissionTaskCompletionSource.SetResult(await BluetoothManager.RequestLocationPermission());
            });

            if (!permissionTaskCompletionSource.Task.Result)
            {
                DisplayAlert("Permission not granted", "'Location' permissions were not granted. Please, enable application permissions from 'Settings'.");
                return false;
            }

            // A new completion source is needed because a TaskCompletionSource can be completed
            // only once.
            permissionTaskCompletionSource = new TaskCompletionSource<bool>();
            Device.BeginInvokeOnMainThread(async () =>
            {
                permissionTaskCompletionSource.SetResult(await BluetoothManager.RequestBluetoothPermission());
            });

            if (!permissionTaskCompletionSource.Task.Result)
            {
                DisplayAlert("Permission not granted", "'Nearby devices' permissions were not granted. Please, enable application permissions from 'Settings'.");
                return false;
            }

            return true;
        }
    }
}
