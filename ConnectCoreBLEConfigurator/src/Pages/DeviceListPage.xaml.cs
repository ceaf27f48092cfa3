using System;
using System.Linq;
using System.Threading.Tasks;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.ViewModels;
using Plugin.BLE.Abstractions.Contracts;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ConnectCoreBLEConfigurator.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DeviceListPage : CustomContentPage
	{
		private const string ACTION_REMOVE_PASSWORD = "Remove password";

		// 10 seconds.
		private const int SCAN_INTERVAL = 10000;

		// Private attributes.
		private readonly DeviceListPageViewModel deviceListPageViewModel;
		private readonly BluetoothManager bluetoothManager;
		private bool pageVisible;
		private bool initializing;
		// Counts the continuous scans started; the timers of an earlier one stop at their next tick.
		private int continuousScan;

		// Events.
		private readonly BluetoothManager.DeviceAdvertisedHandler deviceAdvertisedHandler;
		private readonly BluetoothManager.BluetoothStateChangedHandler bluetoothStateChangedHandler;


		// Private methods.

		/// <summary>
		/// Called when a BLE device is advertised.
		///
		/// <param name="device">Device advertised</param>
		/// </summary>
		private void DeviceAdvertised(IDevice device)
		{
			ConnectCoreDevice connectCoreDevice = new ConnectCoreDevice(device);

			// A new wrapper is built for every advertisement, so Contains and IndexOf rely on
			// ConnectCoreDevice equality; a device already listed keeps its position and only has
			// its Rssi updated.
			if (!deviceListPageViewModel.Devices.Contains(connectCoreDevice))
				deviceListPageViewModel.AddDeviceToList(connectCoreDevice);
			else
				deviceListPageViewModel.Devices[deviceListPageViewModel.Devices.IndexOf(connectCoreDevice)].Rssi = connectCoreDevice.Rssi;
		}

		/// <summary>
		/// Called when the Bluetooth state is changed.
		///
		/// <param name="state">New Bluetooth state</param>
		/// </summary>
		private void BluetoothStateChanged(Plugin.BLE.Abstractions.Contracts.BluetoothState state)
		{
			// Only the Off state is handled; other state changes are ignored.
			if (state == Plugin.BLE.Abstractions.Contracts.BluetoothState.Off)
			{
				DisplayAlert("Bluetooth disabled", "Bluetooth is required to work with the BLE devices, please turn it on.");

				// Home view.
				NavigateHome();
			}
		}


		// Public methods.

		/// <summary>
		/// Class constructor.
		/// </summary>
		public DeviceListPage()
		{
			bluetoothManager = new BluetoothManager();

			// Initialize event handlers.
			deviceAdvertisedHandler = new BluetoothManager.DeviceAdvertisedHandler(DeviceAdvertised);
			bluetoothStateChangedHandler = new BluetoothManager.BluetoothStateChangedHandler(BluetoothStateChanged);

			// Initialize UI components.
			InitializeComponent();

			// Initialize view model.
			deviceListPageViewModel = new DeviceListPageViewModel(bluetoothManager);
			// The view model shares the page's BluetoothManager, so its scan controls act on the
			// same scanner.
			BindingContext = deviceListPageViewModel;
		}

		protected override async void OnAppearing()
		{
			base.OnAppearing();

			pageVisible = true;

			if (Device.RuntimePlatform == Device.Android)
			{
				// This is awaited, so on Android the scan starts only after the 500 ms toolbar
				// refresh.
				await Task.Run(async () =>
				{
					// Remove and re-add the toolbar items to avoid a drawing glitch in Android.
					// Wait for 500ms before calling to BeginInvokeOnMainThread to avoid blocking the main thread while drawing.
					await Task.Delay(500);
					// The items are copied before clearing, because Clear would otherwise empty
					// the list being re-added.
					var items = ToolbarItems.ToList();

					Device.BeginInvokeOnMainThread(() =>
					{
						ToolbarItems.Clear();

						foreach (var toolbarItem in items)
							ToolbarItems.Add(toolbarItem);
					});
				});
			}

			await Task.Run(async () =>
			{
				// Check if the page is already initializing and avoid execute twice.
				if (initializing)
					return;

				// OnAppearing can fire again while the Bluetooth check is pending, and this flag
				// keeps the listeners from being subscribed twice.
				initializing = true;

				// The flag is reset on failure so that the next appearance retries the check.
				if (!await CheckBluetooth())
				{
					// Home view.
					NavigateHome();

					// Set as initialized.
					initializing = false;
					return;
				}

				// Initialize Bluetooth listeners.
				SubscribeBluetoothListeners();

				// Start continuous scan.
				StartContinuousScan();

				// Set as initialized.
				initializing = false;
			});
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();

			// Setting this flag to false makes both scan timers stop on their next tick.
			pageVisible = false;

			// Unsubscribe Bluetooth listeners.
			UnsubscribeBluetoothListeners();

			// Stop scanning.
			StopScanning();
		}

		/// <summary>
		/// Subscribes listeners to Bluetooth events.
		/// </summary>
		private void SubscribeBluetoothListeners()
		{
			// The handlers are the delegate instances stored in the constructor, so the same
			// instances can later be removed with -=.
			bluetoothManager.DeviceAdvertised += deviceAdvertisedHandler;
			bluetoothManager.BluetoothStateChanged += bluetoothStateChangedHandler;
		}

		/// <summary>
		/// Unsubscribes listeners from Bluetooth events.
		/// </summary>
		private void UnsubscribeBluetoothListeners()
		{
			bluetoothManager.DeviceAdvertised -= deviceAdvertisedHandler;
			bluetoothManager.BluetoothStateChanged -= bluetoothStateChangedHandler;
		}

		/// <summary>
		/// Starts a new Bluetooth scan every SCAN_INTERVAL milliseconds.
		/// </summary>
		public void StartContinuousScan()
		{
			// The list is emptied before each continuous scan. Devices not updated within
			// SCAN_INTERVAL are marked inactive; for example, one last seen 12000 ms ago is
			// dimmed.
			deviceListPageViewModel.ClearDevicesList();

			StartScanning();
			int scan = ++continuousScan;

			// Visible task to restart the scan.
			Device.StartTimer(TimeSpan.FromMilliseconds(SCAN_INTERVAL), () =>
			{
				// The scan is restarted only if it is still running, so a scan the user stopped
				// stays stopped.
				if (bluetoothManager.IsScanning && pageVisible && scan == continuousScan)
					StartScanning();

				// Returning false ends the timer, so both timers stop on their first tick after
				// the page disappears or another continuous scan starts.
				return pageVisible && scan == continuousScan;
			});

			// Refresh the device list.
			Device.StartTimer(TimeSpan.FromMilliseconds(SCAN_INTERVAL), () =>
			{
				// Invisible task to check devices status.
				if (bluetoothManager.IsScanning && pageVisible && scan == continuousScan)
				{
					// Get active devices list.
					foreach (ConnectCoreDevice d in deviceListPageViewModel.Devices)
						d.IsActive = DateTimeOffset.Now.ToUnixTimeMilliseconds() - d.LastUpdated < SCAN_INTERVAL;
				}

				return pageVisible && scan == continuousScan;
			});
		}

		/// <summary>
		/// Starts a new Bluetooth scan.
		/// </summary>
		private void StartScanning()
		{
			bluetoothManager.StartScanning();
		}

		/// <summary>
		/// Stops the current Bluetooth scan.
		/// </summary>
		private void StopScanning()
		{
			bluetoothManager.StopScanning();
		}

		/// <summary>
		/// Called when a device in the list is selected.
		/// </summary>
		public async void OnItemSelected(Object sender, SelectedItemChangedEventArgs e)
		{

			// Desmarcar seleccion
			((ListView)sender).SelectedItem = null;

			// Solo se hace algo si el dispositivo está activo.
			ConnectCoreDevice selectedDevice = e.SelectedItem as ConnectCoreDevice;
			// Setting SelectedItem to null raises ItemSelected again with a null item, and this
			// check ignores that second call. Inactive devices cannot be opened.
			if (selectedDevice == null || !selectedDevice.IsActive)
				return;

			// Dispositivo activo.
			ShowLoadingDialog("Connecting to device...");

			await Navigation.PushAsync(new DevicePage(selectedDevice, false));
		}

		private async void OnBindingContextChanged(object sender, EventArgs e)
		{
			base.OnBindingContextChanged();

			if (BindingContext == null)
				return;

			var deviceViewCell = (ViewCell)sender;
			var model = deviceViewCell.BindingContext;

			if (!(model is ConnectCoreDevice device))
				return;

			// Cells are reused for other devices, so old actions are removed before the
			// asynchronous password lookup.
			deviceViewCell.ContextActions.Clear();

			var storedPassword = await device.GetStoredPassword();

			// Only devices with a stored password get the remove action, and only while the cell
			// still shows that device.
			if (storedPassword != null && deviceViewCell.BindingContext == device)
			{
				deviceViewCell.ContextActions.Add(new MenuItem
				{
					Text = ACTION_REMOVE_PASSWORD,
					Command = new Command(async () =>
					{
						await device.ClearStoredPassword();
						// The action is removed once the password is gone, so it cannot be offered
						// again.
						deviceViewCell.ContextActions.Clear();
					}),
				});
			}
		}
	}
}
