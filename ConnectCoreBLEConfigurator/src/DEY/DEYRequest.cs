using System.Collections.Generic;
using Newtonsoft.Json;

namespace ConnectCoreBLEConfigurator.DEY
{
	/// <summary>
	/// A request to the configuration service of a board. It travels as UTF-8 JSON text:
	/// <c>{"op": ..., "interface": ..., "settings": [...], "values": {...}}</c>, the absent parts left
	/// out. The board answers each request with a <see cref="DEYResponse"/>.
	/// </summary>
	public class DEYRequest
	{
		public const string OP_GET_DEVICE_INFO = "get_device_info";
		public const string OP_READ_SETTINGS = "read_settings";
		public const string OP_WRITE_SETTINGS = "write_settings";
		public const string OP_CHECK_CONNECTIVITY = "check_connectivity";
		public const string OP_SET_PASSWORD = "set_password";
		public const string OP_RESTART_BLUETOOTH = "restart_bluetooth";

		public const string VALUE_PASSWORD = "password";

		[JsonProperty("op")]
		public string Operation { get; set; }

		[JsonProperty("interface", NullValueHandling = NullValueHandling.Ignore)]
		public string Interface { get; set; }

		/// <summary>
		/// Names of the settings to read.
		/// </summary>
		[JsonProperty("settings", NullValueHandling = NullValueHandling.Ignore)]
		public List<string> Settings { get; set; }

		/// <summary>
		/// Values to write, by name.
		/// </summary>
		[JsonProperty("values", NullValueHandling = NullValueHandling.Ignore)]
		public Dictionary<string, string> Values { get; set; }

		/// <summary>
		/// Asks for the device information and the network interfaces of the board.
		/// </summary>
		public static DEYRequest GetDeviceInfo()
		{
			return new DEYRequest { Operation = OP_GET_DEVICE_INFO };
		}

		/// <summary>
		/// Asks for the values of the given settings of a network interface.
		/// </summary>
		public static DEYRequest ReadSettings(string iface, List<string> settings)
		{
			return new DEYRequest { Operation = OP_READ_SETTINGS, Interface = iface, Settings = settings };
		}

		/// <summary>
		/// Writes the given values to the settings of a network interface.
		/// </summary>
		public static DEYRequest WriteSettings(string iface, Dictionary<string, string> values)
		{
			return new DEYRequest { Operation = OP_WRITE_SETTINGS, Interface = iface, Values = values };
		}

		/// <summary>
		/// Asks whether the board reaches the internet through a network interface.
		/// </summary>
		public static DEYRequest CheckConnectivity(string iface)
		{
			return new DEYRequest { Operation = OP_CHECK_CONNECTIVITY, Interface = iface };
		}

		/// <summary>
		/// Sets a new Bluetooth password (already hashed); it is asked once the Bluetooth service
		/// restarts.
		/// </summary>
		public static DEYRequest SetPassword(string passwordHash)
		{
			return new DEYRequest
			{
				Operation = OP_SET_PASSWORD,
				Values = new Dictionary<string, string> { { VALUE_PASSWORD, passwordHash } }
			};
		}

		/// <summary>
		/// Restarts the Bluetooth service of the board, which drops the connection after answering.
		/// </summary>
		public static DEYRequest RestartBluetooth()
		{
			return new DEYRequest { Operation = OP_RESTART_BLUETOOTH };
		}
	}
}
