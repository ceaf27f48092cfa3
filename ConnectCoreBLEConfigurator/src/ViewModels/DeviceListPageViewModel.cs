/*
 * Backs the Bluetooth device list: scan state, the found devices, and the commands for scanning,
 * pull-to-refresh and clearing stored passwords. Scan status, button text and IsScanning change
 * only when BluetoothManager raises its ScanStarted and ScanStopped events, not when a command
 * asks for a scan. The commands therefore act on the state the manager last reported. Devices are
 * appended through AddDeviceToList, which also ends the refresh indicator and updates IsEmpty.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using ConnectCoreBLEConfigurator.Models;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.ViewModels
{
	/// <summary>
	/// Device list state driven by BluetoothManager scan start and stop events.
	/// </summary>
	public class DeviceListPageViewModel : ViewModelBase
	{
		private const string QUESTION_CLEAR_PASSWORDS = "Do you really want to clear the stored passwords?";

		private const string TEXT_SCAN = "Scan";
		private const string TEXT_STOP = "Stop";

		private const string STATUS_SCANNING = "Scanning";
		private const string STATUS_STOPPED = "Scan stopped";

		/// <summary>
		/// IsEmpty is not derived from the collection. Only ClearDevicesList and AddDeviceToList
		/// update it.
		/// </summary>
		private bool isEmpty;
		private bool isScanning;
		private bool isRefreshing;
		private string scanStatus;
		private string scanButtonText;
		private ObservableCollection<ConnectCoreDevice> devices;
		private ConnectCoreDevice selectedDevice;
		private readonly BluetoothManager bluetoothManager;
		private BluetoothManager.ScanStartedHandler scanStartedHandler;
		private BluetoothManager.ScanStoppedHandler scanStoppedHandler;

		/// <summary>
		/// Event handler for BluetoothManager.ScanStarted. Setting IsScanning here is what makes
		/// the next ToggleScan call stop the scan instead of starting one.
		/// </summary>
		private void ScanStarted()
		{
			this.ScanStatus = STATUS_SCANNING;
			this.ScanButtonText = TEXT_STOP;
			this.IsScanning = true;
		}

		private void ScanStopped()
		{
			this.ScanStatus = STATUS_STOPPED;
			this.ScanButtonText = TEXT_SCAN;
			this.IsScanning = false;
		}

		public bool IsEmpty
		{
			get
			{
				return isEmpty;
			}
			set
			{
				this.isEmpty = value;
				this.RaisePropertyChangedEvent("IsEmpty");
			}
		}

		public bool IsScanning
		{
			get
			{
				return isScanning;
			}
			set
			{
				this.isScanning = value;
				this.RaisePropertyChangedEvent("IsScanning");
			}
		}

		public bool IsRefreshing
		{
			get
			{
				return isRefreshing;
			}
			set
			{
				this.isRefreshing = value;
				this.RaisePropertyChangedEvent("IsRefreshing");
			}
		}

		public string ScanStatus
		{
			get
			{
				return this.scanStatus;
			}
			set
			{
				this.scanStatus = value;
				this.RaisePropertyChangedEvent("ScanStatus");
			}
		}

		public string ScanButtonText
		{
			get
			{
				return this.scanButtonText;
			}
			set
			{
				scanButtonText = value;
				this.RaisePropertyChangedEvent("ScanButtonText");
			}
		}

		/// <summary>
		/// ClearDevicesList and AddDeviceToList change the current collection in place, and the
		/// ObservableCollection reports those changes itself. Assigning a new collection raises
		/// Devices so bindings switch to it.
		/// </summary>
		public ObservableCollection<ConnectCoreDevice> Devices
		{
			get
			{
				return this.devices;
			}
			set
			{
				this.devices = value;
				this.RaisePropertyChangedEvent("Devices");
			}
		}

		public ConnectCoreDevice SelectedDevice
		{
			get
			{
				return this.selectedDevice;
			}
			set
			{
				this.selectedDevice = value;
				this.RaisePropertyChangedEvent("SelectedDevice");
            }
		}

		public ICommand ToggleScan
		{
			get;
			private set;
		}

		public ICommand RefreshList
		{
			get;
			private set;
		}

		public ICommand ClearPasswords
		{
			get;
			private set;
        }

		public DeviceListPageViewModel(BluetoothManager bluetoothManager)
		{
			this.bluetoothManager = bluetoothManager;
			this.devices = new ObservableCollection<ConnectCoreDevice>();
			this.scanStartedHandler = new BluetoothManager.ScanStartedHandler(ScanStarted);
			this.scanStoppedHandler = new BluetoothManager.ScanStoppedHandler(ScanStopped);
			// The handlers are kept in fields so the same delegate instances can be unsubscribed
			// later.
			this.bluetoothManager.ScanStarted += this.scanStartedHandler;
			this.bluetoothManager.ScanStopped += this.scanStoppedHandler;
			this.ToggleScan = new Command(ToggleScanControl);
			this.RefreshList = new Command(RefreshListControl);
			this.ClearPasswords = new Command(ClearPasswordsControl);
		}

		public void ToggleScanControl()
		{
			// When a scan is running the button stops it. Otherwise the list is cleared before a
			// new scan starts.
			if (isScanning)
			{
				// IsScanning stays true until the manager raises ScanStopped. Only the refresh
				// indicator is cleared at once.
				this.bluetoothManager.StopScanning();
				this.IsRefreshing = false;
				return;
			}

			ClearDevicesList();
			this.bluetoothManager.StartScanning();
		}

		public void RefreshListControl()
		{
			// The indicator is set before the list is cleared. It stays on until a device arrives
			// or the scan is stopped with ToggleScan.
			this.IsRefreshing = true;
			this.ClearDevicesList();

			// A scan is started only when none is running. An active scan keeps running and
			// refills the cleared list.
			if (!this.IsScanning)
				this.bluetoothManager.StartScanning();
		}

		/// <summary>
		/// Asks for confirmation first. On a negative answer nothing is removed.
		/// </summary>
		private async void ClearPasswordsControl()
        {
			if (await DisplayQuestion(null, QUESTION_CLEAR_PASSWORDS))
            {
				// Removes every entry in secure storage, not only the device passwords.
				SecureStorage.RemoveAll();
			}
        }

		public void ClearDevicesList()
		{
			this.devices.Clear();
			this.IsEmpty = true;
		}

		public void AddDeviceToList(ConnectCoreDevice deviceToAdd)
		{
			this.devices.Add(deviceToAdd);
			// The first device that arrives ends the pull-to-refresh indicator.
			if (this.IsRefreshing)
				this.IsRefreshing = false;

			// After the add the count is at least one, so IsEmpty becomes false.
			this.IsEmpty = this.devices.Count == 0;
		}
	}
}
