// Stand-in for Plugin.BLE (not served): connection state of a device, the event arguments and the
// exceptions.
using System;
using Plugin.BLE.Abstractions.Contracts;

namespace Plugin.BLE.Abstractions
{
	public enum DeviceState
	{
		Disconnected,
		Connecting,
		Connected
	}
}

namespace Plugin.BLE.Abstractions.EventArgs
{
	public class DeviceEventArgs : System.EventArgs
	{
		public IDevice Device { get; set; }
	}

	public class BluetoothStateChangedArgs : System.EventArgs
	{
		public BluetoothStateChangedArgs(BluetoothState oldState, BluetoothState newState)
		{
			OldState = oldState;
			NewState = newState;
		}

		public BluetoothState OldState { get; }

		public BluetoothState NewState { get; }
	}
}

namespace Plugin.BLE.Abstractions.Exceptions
{
	/// <summary>
	/// A connection to a device could not be made.
	/// </summary>
	public class DeviceConnectionException : Exception
	{
		public DeviceConnectionException(Guid deviceId, string deviceName, string message) : base(message)
		{
			DeviceId = deviceId;
			DeviceName = deviceName;
		}

		public Guid DeviceId { get; }

		public string DeviceName { get; }
	}
}
