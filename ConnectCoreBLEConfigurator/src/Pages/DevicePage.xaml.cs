using ConnectCoreBLEConfigurator.Controls;
using ConnectCoreBLEConfigurator.DEY;
using PanCardView.Processors;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Acr.UserDialogs;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Utils;
using ConnectCoreBLEConfigurator.ViewModels;
using Plugin.BLE.Abstractions.Contracts;
using System;
using System.Threading.Tasks;
using XBeeLibrary.Core.Exceptions;

namespace ConnectCoreBLEConfigurator.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DevicePage : BluetoothContentPage
    {
        private const string TASK_CONNECT = "Connecting to device...";
        private const string TASK_FIND_DEVICE = "Looking for the device...";

        private const string TITLE_CONNECT_ERROR = "Connection error";
        private const string TITLE_DEVICE_NOT_FOUND = "Device not found";
        private const string MESSAGE_CONNECT_ERROR = "Could not connect to the device: {0}";
        private const string MESSAGE_DEVICE_NOT_FOUND = "Could not find the device with Bluetooth MAC {0}. Make sure it is powered on and near the phone.";
        private const string MESSAGE_COPIED = "{0} copied to clipboard";

        // 20 seconds.
        private const int FIND_DEVICE_TIMEOUT = 20000;

        private readonly DevicePageViewModel devicePageViewModel;
        private readonly bool isGettingStarted;
        private readonly string bleMac;

        // Set from the password popup: whether the password entered is stored once it works.
        private bool storePassword;
        private bool connectionStarted;

        /// <summary>
        /// Opens the device whose label was scanned; the board is found by the Bluetooth MAC the
        /// label gives.
        /// </summary>
        public DevicePage(QRData qrData, bool isGettingStarted) : base(null)
        {
            this.isGettingStarted = isGettingStarted;
            bleMac = qrData.BLEMac;
            devicePageViewModel = new DevicePageViewModel(bleMac);
            InitializePage();
        }

        /// <summary>
        /// Opens a device selected in the device list.
        /// </summary>
        public DevicePage(ConnectCoreDevice device, bool isGettingStarted) : base(device)
        {
            this.isGettingStarted = isGettingStarted;
            bleMac = device.BLEMac;
            devicePageViewModel = new DevicePageViewModel(bleMac);
            InitializePage();
        }

        private void InitializePage()
        {
            InitializeComponent();
            BindingContext = devicePageViewModel;

            // The navigator is only shown in the 'Getting Started' flow.
            GettingStartedNavigator.IsVisible = isGettingStarted;

            if (EnableBackButtonOverride)
            {
                CustomBackButtonAction = async () =>
                {
                    // Leaving a connected device asks first and disconnects on Yes.
                    if (device != null && device.IsConnected)
                    {
                        if (await DisplayQuestion(TITLE_DISCONNECT_DEVICE, QUESTION_DISCONNECT))
                            DisconnectDevice();
                    }
                    else
                    {
                        NavigateBack();
                    }
                };
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The page appears again when the user comes back from an action page; the device is
            // connected only once.
            if (connectionStarted)
                return;
            connectionStarted = true;

            Task.Run(ConnectDevice);
        }

        /// <summary>
        /// Connects with the device: with the stored password first, otherwise with the one the
        /// user enters, asked again while the device refuses it. Cancelling goes back.
        /// </summary>
        private async Task ConnectDevice()
        {
            ShowLoadingDialog(TASK_CONNECT);

            if (device == null)
            {
                // CheckBluetooth tells the user what is missing.
                if (!await CheckBluetooth())
                {
                    HideLoadingDialog();
                    NavigateBack();
                    return;
                }
                device = await FindDevice();
                if (device == null)
                {
                    HideLoadingDialog();
                    DisplayAlert(TITLE_DEVICE_NOT_FOUND, string.Format(MESSAGE_DEVICE_NOT_FOUND, bleMac));
                    NavigateBack();
                    return;
                }
            }

            string password = await device.GetStoredPassword();
            bool stored = password != null;
            bool authFailed = false;
            while (true)
            {
                if (password == null)
                {
                    password = await AskForPassword(authFailed);
                    if (password == null)
                    {
                        // Cancelled.
                        HideLoadingDialog();
                        NavigateBack();
                        return;
                    }
                    stored = false;
                }

                try
                {
                    await device.Connect(password);
                    break;
                }
                catch (BluetoothAuthenticationException)
                {
                    // A stored password that no longer works is forgotten.
                    if (stored)
                        await device.ClearStoredPassword();
                    authFailed = true;
                    password = null;
                }
                catch (Exception ex)
                {
                    HideLoadingDialog();
                    DisplayAlert(TITLE_CONNECT_ERROR, string.Format(MESSAGE_CONNECT_ERROR, ex.Message));
                    NavigateBack();
                    return;
                }
            }

            if (storePassword && !stored)
                await device.SetStoredPassword(password);

            Device.BeginInvokeOnMainThread(async () =>
            {
                devicePageViewModel.SetDevice(device);
                ConnectingPanel.IsVisible = false;
                HideLoadingDialog();

                // The 'Getting Started' flow goes on to the network step.
                if (isGettingStarted)
                    await Navigation.PushAsync(new ConfigureNetworkPage(device, isGettingStarted));
            });
        }

        /// <summary>
        /// Scans until the device with the Bluetooth MAC of the label is advertised; null if it
        /// is not found in time.
        /// </summary>
        private async Task<ConnectCoreDevice> FindDevice()
        {
            ReplaceLoadingDialog(TASK_FIND_DEVICE);
            var found = new TaskCompletionSource<ConnectCoreDevice>();
            var bluetoothManager = new BluetoothManager();
            BluetoothManager.DeviceAdvertisedHandler handler = (IDevice advertised) =>
            {
                var connectCoreDevice = new ConnectCoreDevice(advertised);
                if (connectCoreDevice.BLEMac == bleMac)
                    found.TrySetResult(connectCoreDevice);
            };
            bluetoothManager.DeviceAdvertised += handler;
            bluetoothManager.StartScanning();
            await Task.WhenAny(found.Task, Task.Delay(FIND_DEVICE_TIMEOUT));
            bluetoothManager.DeviceAdvertised -= handler;
            bluetoothManager.StopScanning();
            ReplaceLoadingDialog(TASK_CONNECT);

            return found.Task.IsCompleted ? found.Task.Result : null;
        }

        private void SerialTapped(object sender, EventArgs e)
        {
            CopyValue(SerialLabel.Text);
        }

        private void UBootTapped(object sender, EventArgs e)
        {
            CopyValue(UBootLabel.Text);
        }

        private void KernelTapped(object sender, EventArgs e)
        {
            CopyValue(KernelLabel.Text);
        }

        private void DEYTapped(object sender, EventArgs e)
        {
            CopyValue(DEYLabel.Text);
        }

        /// <summary>
        /// Copies the value to the clipboard and tells so in a toast.
        /// </summary>
        private async void CopyValue(string value)
        {
            if (string.IsNullOrEmpty(value))
                return;

            await Clipboard.SetTextAsync(value);
            DisplayToast(new ToastConfig(string.Format(MESSAGE_COPIED, value)));
        }

        private async void ProvisionButtonPressed(object sender, EventArgs e)
        {
            if (devicePageViewModel.IsDeviceConnected)
                await Navigation.PushAsync(new ProvisionSelectPage(device, isGettingStarted));
        }

        private async void ConfigureButtonPressed(object sender, EventArgs e)
        {
            if (devicePageViewModel.IsDeviceConnected)
                await Navigation.PushAsync(new ConfigureNetworkPage(device, isGettingStarted));
        }

        private async void ChangeBluetoothPasswordButtonPressed(object sender, EventArgs e)
        {
            if (devicePageViewModel.IsDeviceConnected)
                await Navigation.PushAsync(new ChangeBTPasswordPage(device, isGettingStarted));
        }
    }
}
