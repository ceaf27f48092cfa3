using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using ConnectCoreBLEConfigurator.DEY;
using ConnectCoreBLEConfigurator.Exceptions;
using ConnectCoreBLEConfigurator.Models.Bluetooth;
using ConnectCoreBLEConfigurator.Utils;
using Plugin.BLE.Abstractions.Contracts;
using Xamarin.Essentials;

namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// A ConnectCore board found over Bluetooth. A new instance is made for every advertisement of
	/// the board; instances of the same board are equal.
	/// </summary>
	public class ConnectCoreDevice : INotifyPropertyChanged
	{
		// Prefix of the secure storage key of a board's stored password (followed by its BLE MAC).
		private const string PASSWORD_KEY_PREFIX = "bt_password_";

		// Signal strengths (dBm) from which the signal image shows 4, 3 and 2 bars.
		private const int RSSI_EXCELLENT = -60;
		private const int RSSI_GOOD = -70;
		private const int RSSI_FAIR = -80;

		private const string VALUE_CONNECTED = "connected";

		private readonly IDevice device;
		private ConnectCoreBLEDevice bleDevice;
		private int rssi;
		private bool isActive = true;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Name the board advertises.
		/// </summary>
		public string Name => device.Name;

		/// <summary>
		/// Bluetooth MAC of the board (XX:XX:XX:XX:XX:XX), the last twelve hex digits of its BLE
		/// identifier.
		/// </summary>
		public string BLEMac => MACUtils.BeautifyMAC(device.Id.ToString("N").Substring(20)).ToUpperInvariant();

		/// <summary>
		/// Signal strength of the last advertisement, in dBm. Setting it marks the board as seen now.
		/// </summary>
		public int Rssi
		{
			get
			{
				return rssi;
			}
			set
			{
				rssi = value;
				LastUpdated = DateTimeOffset.Now.ToUnixTimeMilliseconds();
				RaisePropertyChanged(nameof(Rssi));
				RaisePropertyChanged(nameof(RssiImage));
			}
		}

		/// <summary>
		/// File name of the image of the signal strength (1 to 4 bars).
		/// </summary>
		public string RssiImage
		{
			get
			{
				int bars = rssi >= RSSI_EXCELLENT ? 4 : rssi >= RSSI_GOOD ? 3 : rssi >= RSSI_FAIR ? 2 : 1;
				return "rssi_" + bars + ".png";
			}
		}

		/// <summary>
		/// Whether the board was seen lately.
		/// </summary>
		public bool IsActive
		{
			get
			{
				return isActive;
			}
			set
			{
				isActive = value;
				RaisePropertyChanged(nameof(IsActive));
			}
		}

		/// <summary>
		/// When the board was last seen (Unix time, milliseconds).
		/// </summary>
		public long LastUpdated { get; private set; }

		/// <summary>
		/// Whether there is an open session with the board.
		/// </summary>
		public bool IsConnected => bleDevice != null && bleDevice.IsConnected;

		/// <summary>
		/// Kind of board, known once connected.
		/// </summary>
		public DeviceType DeviceType { get; private set; } = DeviceType.UNKNOWN;

		/// <summary>
		/// Details of the board, read when connecting.
		/// </summary>
		public DeviceInformation DeviceInformation { get; private set; }

		/// <summary>
		/// The network interfaces of the board that can be configured, known once connected.
		/// </summary>
		public List<ConfigurationCategory> ConfigurationCategories { get; private set; } = new List<ConfigurationCategory>();

		/// <summary>
		/// Values of the board's last device information answer.
		/// </summary>
		internal Dictionary<string, string> DeviceInfoValues { get; private set; }

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="device">The advertised BLE device.</param>
		public ConnectCoreDevice(IDevice device)
		{
			this.device = device;
			this.rssi = device.Rssi;
			this.LastUpdated = DateTimeOffset.Now.ToUnixTimeMilliseconds();
			this.DeviceInformation = new DeviceInformation(this);
		}

		/// <summary>
		/// Connects to the board with its Bluetooth password and reads its device information and
		/// network interfaces.
		/// </summary>
		/// <param name="password">The Bluetooth password, as <see cref="ConnectCoreBLEDevice.HashPassword"/> gives it.</param>
		/// <exception cref="Plugin.BLE.Abstractions.Exceptions.DeviceConnectionException">If the board cannot be reached.</exception>
		/// <exception cref="XBeeLibrary.Core.Exceptions.BluetoothAuthenticationException">If the board refuses the password.</exception>
		/// <exception cref="XBeeLibrary.Core.Exceptions.XBeeException">If the session cannot be opened for another reason.</exception>
		/// <exception cref="CommunicationException">If the device information cannot be read.</exception>
		public async Task Connect(string password)
		{
			await Task.Run(() =>
			{
				ConnectCoreBLEDevice newDevice = new ConnectCoreBLEDevice(device, password);
				newDevice.Connect();
				bleDevice = newDevice;

				DEYResponse info;
				try
				{
					info = bleDevice.SendRequest(DEYRequest.GetDeviceInfo());
				}
				catch (CommunicationException)
				{
					bleDevice.Disconnect();
					throw;
				}

				DeviceInfoValues = info.Values;
				DeviceInformation = new DeviceInformation(this);
				DeviceType = DeviceType.FromId(info.Values.TryGetValue(DeviceInformation.TYPE, out string type) ? type : null);
				string interfaces = info.Values.TryGetValue(DeviceInformation.INTERFACES, out string list) ? list : "";
				ConfigurationCategories = SettingsSchema.CreateCategories(this, interfaces.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
			});
		}

		/// <summary>
		/// Closes the session with the board.
		/// </summary>
		/// <exception cref="XBeeLibrary.Core.Exceptions.XBeeException">If there is an error closing it.</exception>
		public void Close()
		{
			bleDevice?.Disconnect();
		}

		/// <summary>
		/// Sends a request to the board and waits for its answer.
		/// </summary>
		/// <exception cref="CommunicationException">If the board is not connected, the exchange fails or the board answers with an error.</exception>
		internal Task<DEYResponse> SendRequest(DEYRequest request)
		{
			ConnectCoreBLEDevice session = bleDevice;
			if (session == null)
				throw new CommunicationException("The device is not connected");
			return Task.Run(() => session.SendRequest(request));
		}

		/// <summary>
		/// Gives the Bluetooth password stored for this board, or null.
		/// </summary>
		public Task<string> GetStoredPassword()
		{
			return SecureStorage.GetAsync(PASSWORD_KEY_PREFIX + BLEMac);
		}

		/// <summary>
		/// Stores the Bluetooth password of this board.
		/// </summary>
		public Task SetStoredPassword(string password)
		{
			return SecureStorage.SetAsync(PASSWORD_KEY_PREFIX + BLEMac, password);
		}

		/// <summary>
		/// Removes the Bluetooth password stored for this board.
		/// </summary>
		public Task ClearStoredPassword()
		{
			SecureStorage.Remove(PASSWORD_KEY_PREFIX + BLEMac);
			return Task.CompletedTask;
		}

		/// <summary>
		/// Sets a new Bluetooth password in the board; it is asked once the board's Bluetooth service
		/// restarts (<see cref="RestartBluetoothService"/>).
		/// </summary>
		/// <param name="password">The new password as the user types it.</param>
		/// <returns>Whether the board took it.</returns>
		public async Task<bool> ChangeBluetoothPassword(string password)
		{
			return await Succeeds(DEYRequest.SetPassword(ConnectCoreBLEDevice.HashPassword(password)));
		}

		/// <summary>
		/// Restarts the Bluetooth service of the board, which ends the session.
		/// </summary>
		/// <returns>Whether the board restarted it.</returns>
		public async Task<bool> RestartBluetoothService()
		{
			return await Succeeds(DEYRequest.RestartBluetooth());
		}

		/// <summary>
		/// Asks the board whether it reaches the internet through a network interface.
		/// </summary>
		/// <param name="iface">Name of the interface, e.g. "eth0".</param>
		/// <returns>Whether it does.</returns>
		/// <exception cref="CommunicationException">If the exchange fails.</exception>
		public async Task<bool> ValidateConnectivity(string iface)
		{
			DEYResponse response = await SendRequest(DEYRequest.CheckConnectivity(iface));
			return response.Values.TryGetValue(VALUE_CONNECTED, out string connected) && bool.TryParse(connected, out bool result) && result;
		}

		private async Task<bool> Succeeds(DEYRequest request)
		{
			try
			{
				await SendRequest(request);
				return true;
			}
			catch (CommunicationException)
			{
				return false;
			}
		}

		public override bool Equals(object obj)
		{
			return obj is ConnectCoreDevice other && other.device.Id == device.Id;
		}

		public override int GetHashCode()
		{
			return device.Id.GetHashCode();
		}

		private void RaisePropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
