// Stand-in for Plugin.BLE (not served): the contracts the app uses (the Bluetooth LE entry point, the
// adapter, a device and the radio state).
using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.BLE.Abstractions.EventArgs;

namespace Plugin.BLE.Abstractions.Contracts
{
	/// <summary>
	/// State of the phone's Bluetooth radio.
	/// </summary>
	public enum BluetoothState
	{
		Unknown,
		Unavailable,
		Unauthorized,
		TurningOn,
		On,
		TurningOff,
		Off
	}

	/// <summary>
	/// The phone's Bluetooth LE: its radio state and its adapter.
	/// </summary>
	public interface IBluetoothLE
	{
		event EventHandler<BluetoothStateChangedArgs> StateChanged;

		BluetoothState State { get; }

		bool IsOn { get; }

		IAdapter Adapter { get; }
	}

	/// <summary>
	/// The adapter: scans for advertising devices and connects to them.
	/// </summary>
	public interface IAdapter
	{
		/// <summary>
		/// Raised for every advertisement heard while scanning.
		/// </summary>
		event EventHandler<DeviceEventArgs> DeviceAdvertised;

		/// <summary>
		/// Raised when a scan ends because its time (<see cref="ScanTimeout"/>) ran out.
		/// </summary>
		event EventHandler ScanTimeoutElapsed;

		bool IsScanning { get; }

		/// <summary>
		/// Length of a scan, in milliseconds.
		/// </summary>
		int ScanTimeout { get; set; }

		/// <summary>
		/// Scans until the scan time runs out, the scan is stopped or cancelled, or the radio is off.
		/// </summary>
		Task StartScanningForDevicesAsync(CancellationToken cancellationToken = default);

		Task StopScanningForDevicesAsync();

		/// <exception cref="Exceptions.DeviceConnectionException">If the device cannot be reached.</exception>
		Task ConnectToDeviceAsync(IDevice device, CancellationToken cancellationToken = default);

		Task DisconnectDeviceAsync(IDevice device);
	}

	/// <summary>
	/// A device heard by the adapter.
	/// </summary>
	public interface IDevice
	{
		/// <summary>
		/// Identifier of the device; its last twelve hex digits are the device's Bluetooth MAC.
		/// </summary>
		Guid Id { get; }

		string Name { get; }

		/// <summary>
		/// Signal strength of the last advertisement heard, in dBm.
		/// </summary>
		int Rssi { get; }

		/// <summary>
		/// The platform's own device object (here, the simulated board).
		/// </summary>
		object NativeDevice { get; }
	}
}
