// Stand-in for Plugin.BLE (not served): the phone's Bluetooth adapter. While scanning it hears an
// advertisement from every simulated board within reach once per interval (setting
// BLE_ADVERTISEMENT_INTERVAL_MS, default 1000), with the board's signal strength; connecting needs
// the radio on and the board within reach.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using ConnectCoreDevices;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;
using Plugin.BLE.Abstractions.Exceptions;

namespace Plugin.BLE
{
	/// <summary>
	/// The Bluetooth adapter.
	/// </summary>
	internal class Adapter : IAdapter
	{
		/// <summary>
		/// Setting (environment variable): milliseconds between two advertisements of a board.
		/// </summary>
		public const string INTERVAL_SETTING = "BLE_ADVERTISEMENT_INTERVAL_MS";

		private const int DEFAULT_INTERVAL = 1000;

		private readonly IBluetoothLE bluetooth;
		private readonly object sync = new object();
		private readonly Dictionary<string, Device> devices = new Dictionary<string, Device>();
		private CancellationTokenSource scan;

		public event EventHandler<DeviceEventArgs> DeviceAdvertised;
		public event EventHandler ScanTimeoutElapsed;

		public bool IsScanning
		{
			get
			{
				lock (sync)
					return scan != null;
			}
		}

		public int ScanTimeout { get; set; } = 10000;

		public Adapter(IBluetoothLE bluetooth)
		{
			this.bluetooth = bluetooth;
		}

		public async Task StartScanningForDevicesAsync(CancellationToken cancellationToken = default)
		{
			CancellationTokenSource thisScan;
			lock (sync)
			{
				if (scan != null || !bluetooth.IsOn)
					return;
				thisScan = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
				scan = thisScan;
			}

			int interval = ReadInterval();
			Stopwatch elapsed = Stopwatch.StartNew();
			bool timedOut = false;
			try
			{
				while (true)
				{
					await Task.Delay(interval, thisScan.Token);
					if (!bluetooth.IsOn)
						break;

					foreach (SimulatedBoard board in BoardRegistry.Boards)
					{
						if (thisScan.IsCancellationRequested)
							break;
						if (!board.IsInRange)
							continue;

						DeviceAdvertised?.Invoke(this, new DeviceEventArgs { Device = Advertised(board) });
					}

					if (elapsed.ElapsedMilliseconds >= ScanTimeout)
					{
						timedOut = true;
						break;
					}
				}
			}
			catch (OperationCanceledException)
			{
			}
			finally
			{
				lock (sync)
				{
					if (scan == thisScan)
						scan = null;
				}
			}

			if (timedOut)
				ScanTimeoutElapsed?.Invoke(this, EventArgs.Empty);
		}

		public Task StopScanningForDevicesAsync()
		{
			lock (sync)
			{
				scan?.Cancel();
				scan = null;
			}
			return Task.CompletedTask;
		}

		public Task ConnectToDeviceAsync(IDevice device, CancellationToken cancellationToken = default)
		{
			SimulatedBoard board = device.NativeDevice as SimulatedBoard;
			if (!bluetooth.IsOn)
				throw new DeviceConnectionException("Bluetooth is off");
			if (board == null || !board.IsInRange)
				throw new DeviceConnectionException("Device " + device.Name + " is not reachable");
			return Task.CompletedTask;
		}

		public Task DisconnectDeviceAsync(IDevice device) => Task.CompletedTask;

		/// <summary>
		/// The device object of the board (one per board), with the signal of this advertisement.
		/// </summary>
		private Device Advertised(SimulatedBoard board)
		{
			lock (sync)
			{
				if (!devices.TryGetValue(board.BleMac, out Device device))
				{
					device = new Device(board);
					devices[board.BleMac] = device;
				}
				// The boards may have been loaded again: the device talks to the current one.
				device.NativeDevice = board;
				device.Rssi = board.NextRssi();
				return device;
			}
		}

		private static int ReadInterval()
		{
			return int.TryParse(Environment.GetEnvironmentVariable(INTERVAL_SETTING), out int interval) && interval > 0
				? interval : DEFAULT_INTERVAL;
		}
	}

	/// <summary>
	/// A board as the adapter knows it.
	/// </summary>
	internal class Device : IDevice
	{
		public Device(SimulatedBoard board)
		{
			// The identifier carries the Bluetooth MAC in its last twelve hex digits.
			Id = Guid.Parse("00000000-0000-0000-0000-" + board.BleMac.Replace(":", "").ToLowerInvariant());
			Name = board.Name;
			NativeDevice = board;
		}

		public Guid Id { get; }

		public string Name { get; }

		public int Rssi { get; set; }

		public object NativeDevice { get; set; }
	}
}
