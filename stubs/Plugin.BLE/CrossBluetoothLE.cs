// Stand-in for Plugin.BLE (not served) and the phone's Bluetooth radio. The radio is on unless the
// setting BLE_RADIO is "off"; the setting is read again every quarter second, so switching it in a
// running process is like the user switching the radio, and StateChanged tells it.
using System;
using System.Threading;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;

namespace Plugin.BLE
{
	/// <summary>
	/// Entry point of the Bluetooth LE plugin.
	/// </summary>
	public static class CrossBluetoothLE
	{
		private static readonly Lazy<IBluetoothLE> current = new Lazy<IBluetoothLE>(() => new BluetoothLE());

		public static IBluetoothLE Current => current.Value;
	}

	/// <summary>
	/// The phone's Bluetooth LE radio.
	/// </summary>
	internal class BluetoothLE : IBluetoothLE
	{
		/// <summary>
		/// Setting (environment variable): "off" turns the radio off.
		/// </summary>
		public const string RADIO_SETTING = "BLE_RADIO";

		private const int WATCH_INTERVAL = 250;

		private readonly object sync = new object();
		private readonly Timer watcher;
		private BluetoothState state;

		public event EventHandler<BluetoothStateChangedArgs> StateChanged;

		public IAdapter Adapter { get; }

		public BluetoothState State
		{
			get
			{
				Refresh();
				return state;
			}
		}

		public bool IsOn => State == BluetoothState.On;

		public BluetoothLE()
		{
			state = ReadSetting();
			Adapter = new Adapter(this);
			watcher = new Timer(_ => Refresh(), null, WATCH_INTERVAL, WATCH_INTERVAL);
		}

		private static BluetoothState ReadSetting()
		{
			string radio = Environment.GetEnvironmentVariable(RADIO_SETTING);
			return "off".Equals(radio?.Trim(), StringComparison.OrdinalIgnoreCase) ? BluetoothState.Off : BluetoothState.On;
		}

		/// <summary>
		/// Takes the radio state from the setting, telling a change.
		/// </summary>
		private void Refresh()
		{
			BluetoothState newState = ReadSetting();
			lock (sync)
			{
				if (newState == state)
					return;
				state = newState;
			}
			StateChanged?.Invoke(this, new BluetoothStateChangedArgs(newState));
		}
	}
}
