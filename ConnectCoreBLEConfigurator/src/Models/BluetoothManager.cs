using System.Threading.Tasks;
using ConnectCoreBLEConfigurator.Services;
using Plugin.BLE;
using Plugin.BLE.Abstractions.Contracts;
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// Scans for the boards over the phone's Bluetooth and tells what it hears; also tells whether
	/// Bluetooth and location can be used.
	/// </summary>
	public class BluetoothManager
	{
		// Length of a scan (milliseconds); the device list restarts its scan more often.
		private const int SCAN_TIMEOUT = 60000;

		public delegate void DeviceAdvertisedHandler(IDevice device);
		public delegate void BluetoothStateChangedHandler(BluetoothState state);
		public delegate void ScanStartedHandler();
		public delegate void ScanStoppedHandler();

		/// <summary>
		/// Raised for every advertisement heard while scanning.
		/// </summary>
		public event DeviceAdvertisedHandler DeviceAdvertised;

		/// <summary>
		/// Raised when the Bluetooth radio changes state.
		/// </summary>
		public event BluetoothStateChangedHandler BluetoothStateChanged;

		public event ScanStartedHandler ScanStarted;

		/// <summary>
		/// Raised when the scan is stopped or its time runs out.
		/// </summary>
		public event ScanStoppedHandler ScanStopped;

		private readonly IAdapter adapter;

		/// <summary>
		/// Whether a scan is running.
		/// </summary>
		public bool IsScanning => adapter.IsScanning;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public BluetoothManager()
		{
			adapter = CrossBluetoothLE.Current.Adapter;
			adapter.ScanTimeout = SCAN_TIMEOUT;
			adapter.DeviceAdvertised += (sender, e) => DeviceAdvertised?.Invoke(e.Device);
			adapter.ScanTimeoutElapsed += (sender, e) => ScanStopped?.Invoke();
			CrossBluetoothLE.Current.StateChanged += (sender, e) => BluetoothStateChanged?.Invoke(e.NewState);
		}

		/// <summary>
		/// Starts a scan, restarting the one running if any.
		/// </summary>
		public async void StartScanning()
		{
			if (adapter.IsScanning)
				await adapter.StopScanningForDevicesAsync();

			// The scan task ends with the scan; it is not awaited.
			_ = adapter.StartScanningForDevicesAsync();
			ScanStarted?.Invoke();
		}

		/// <summary>
		/// Stops the scan.
		/// </summary>
		public void StopScanning()
		{
			_ = adapter.StopScanningForDevicesAsync();
			ScanStopped?.Invoke();
		}

		/// <summary>
		/// Tells whether the Bluetooth radio is on.
		/// </summary>
		public static Task<bool> IsEnabled()
		{
			return Task.FromResult(CrossBluetoothLE.Current.State == BluetoothState.On);
		}

		/// <summary>
		/// Tells whether the location service (GPS) is on, which BLE scans need.
		/// </summary>
		public static bool IsLocationEnabled()
		{
			return DependencyService.Get<IGPSDependencyService>().IsGPSEnabled();
		}

		/// <summary>
		/// Asks the user for the location permission.
		/// </summary>
		/// <returns>Whether it is granted.</returns>
		public static Task<bool> RequestLocationPermission()
		{
			return DependencyService.Get<ILocationPermissionsDependencyService>().RequestLocationPermissionsAsync();
		}

		/// <summary>
		/// Asks the user for the Bluetooth (nearby devices) permission.
		/// </summary>
		/// <returns>Whether it is granted.</returns>
		public static Task<bool> RequestBluetoothPermission()
		{
			return DependencyService.Get<IBluetoothPermissionsDependencyService>().RequestBluetoothPermissionsAsync();
		}
	}
}
