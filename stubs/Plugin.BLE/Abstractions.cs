// Stand-in for Plugin.BLE (not served): the event arguments and the exceptions.
using System;
using Plugin.BLE.Abstractions.Contracts;

namespace Plugin.BLE.Abstractions.EventArgs
{
	public class DeviceEventArgs : System.EventArgs
	{
		public IDevice Device { get; set; }
	}

	public class BluetoothStateChangedArgs : System.EventArgs
	{
		public BluetoothStateChangedArgs(BluetoothState newState)
		{
			NewState = newState;
		}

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
		public DeviceConnectionException(string message) : base(message)
		{
		}
	}
}
