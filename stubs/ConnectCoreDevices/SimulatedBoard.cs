// Stand-in for the ConnectCore boards themselves (a device): one board, with the state its data file
// entry gives (name, BLE MAC, signal, the hash of its Bluetooth password, device information, the
// settings of each network interface and whether each reaches the internet). It answers the
// configuration requests the app sends over a session (JSON text, see Handle), keeps the values
// written, changes its password and restarts its Bluetooth service.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ConnectCoreDevices
{
	/// <summary>
	/// A simulated board.
	/// </summary>
	public class SimulatedBoard
	{
		private const string STATUS_OK = "ok";
		private const string STATUS_ERROR = "error";
		private const string SETTING_ENABLE = "enable";
		private const string SETTING_MAC = "mac";

		private static readonly Random random = new Random();

		private readonly object sync = new object();
		private readonly Dictionary<string, string> info;
		private readonly Dictionary<string, Dictionary<string, string>> interfaces = new Dictionary<string, Dictionary<string, string>>();
		private readonly Dictionary<string, bool> internet = new Dictionary<string, bool>();
		private readonly List<BoardSession> sessions = new List<BoardSession>();
		private readonly int rssiVariation;
		private string passwordHash;
		private string newPasswordHash;

		/// <summary>
		/// Name the board advertises.
		/// </summary>
		public string Name { get; }

		/// <summary>
		/// Bluetooth MAC of the board (XX:XX:XX:XX:XX:XX).
		/// </summary>
		public string BleMac { get; }

		/// <summary>
		/// Mean signal strength the phone hears from the board, in dBm.
		/// </summary>
		public int Rssi { get; }

		/// <summary>
		/// Whether the board is within the phone's reach.
		/// </summary>
		public bool IsInRange => BoardRegistry.IsInRange(this);

		internal SimulatedBoard(JObject data)
		{
			Name = (string)data["name"];
			BleMac = ((string)data["bleMac"]).ToUpperInvariant();
			Rssi = (int)data["rssi"];
			rssiVariation = (int?)data["rssiVariation"] ?? 0;
			passwordHash = (string)data["passwordHash"];
			info = data["info"].ToObject<Dictionary<string, string>>();
			foreach (JProperty iface in ((JObject)data["interfaces"]).Properties())
			{
				interfaces[iface.Name] = iface.Value["settings"].ToObject<Dictionary<string, string>>();
				internet[iface.Name] = (bool)iface.Value["internet"];
			}
		}

		/// <summary>
		/// Signal strength of one advertisement: the mean, give or take the variation.
		/// </summary>
		public int NextRssi()
		{
			lock (random)
				return Rssi + random.Next(-rssiVariation, rssiVariation + 1);
		}

		/// <summary>
		/// Opens a session with the given password (the app's hash of it).
		/// </summary>
		/// <exception cref="LinkLostException">If the board is out of reach.</exception>
		/// <exception cref="AuthenticationRefusedException">If the password is not the board's.</exception>
		public BoardSession OpenSession(string password)
		{
			if (!IsInRange)
				throw new LinkLostException("Board " + Name + " is out of reach");

			lock (sync)
			{
				if (!string.Equals(password, passwordHash, StringComparison.OrdinalIgnoreCase))
					throw new AuthenticationRefusedException("Bluetooth password refused by " + Name);

				BoardSession session = new BoardSession(this);
				sessions.Add(session);
				return session;
			}
		}

		internal void SessionClosed(BoardSession session)
		{
			lock (sync)
				sessions.Remove(session);
		}

		internal void CloseSessions()
		{
			List<BoardSession> open;
			lock (sync)
				open = sessions.ToList();
			foreach (BoardSession session in open)
				session.Close();
		}

		/// <summary>
		/// Restarts the Bluetooth service: open sessions are dropped and a new password, if one was
		/// set, is the one asked from now on.
		/// </summary>
		internal void RestartBluetoothService()
		{
			CloseSessions();
			lock (sync)
			{
				if (newPasswordHash != null)
				{
					passwordHash = newPasswordHash;
					newPasswordHash = null;
				}
			}
		}

		/// <summary>
		/// Answers one request. Requests and answers are JSON objects:
		/// request <c>{"op": ..., "interface": ..., "settings": [...], "values": {...}}</c>,
		/// answer <c>{"status": "ok"|"error", "error": ..., "values": {...}}</c>.
		/// </summary>
		/// <returns>The answer, and whether the Bluetooth service restarts once it is sent.</returns>
		internal string Handle(string request, out bool restart)
		{
			restart = false;
			JObject message = JObject.Parse(request);
			string op = (string)message["op"];
			string iface = (string)message["interface"];
			lock (sync)
			{
				switch (op)
				{
					case "get_device_info":
						Dictionary<string, string> values = new Dictionary<string, string>(info);
						values["interfaces"] = string.Join(",", interfaces.Keys);
						return Ok(values);
					case "read_settings":
						return ReadSettings(iface, message["settings"]?.ToObject<List<string>>());
					case "write_settings":
						return WriteSettings(iface, message["values"]?.ToObject<Dictionary<string, string>>());
					case "check_connectivity":
						if (iface == null || !interfaces.ContainsKey(iface))
							return Error("Unknown interface '" + iface + "'");
						bool connected = interfaces[iface][SETTING_ENABLE] == "true" && internet[iface];
						return Ok(new Dictionary<string, string> { { "connected", connected ? "true" : "false" } });
					case "set_password":
						newPasswordHash = (string)message["values"]["password"];
						return Ok(null);
					case "restart_bluetooth":
						restart = true;
						return Ok(null);
					default:
						return Error("Unknown operation '" + op + "'");
				}
			}
		}

		private string ReadSettings(string iface, List<string> names)
		{
			if (iface == null || !interfaces.TryGetValue(iface, out Dictionary<string, string> settings))
				return Error("Unknown interface '" + iface + "'");

			Dictionary<string, string> values = new Dictionary<string, string>();
			foreach (string name in names ?? settings.Keys.ToList())
			{
				if (!settings.TryGetValue(name, out string value))
					return Error("Unknown setting '" + name + "' in " + iface);
				values[name] = value;
			}
			return Ok(values);
		}

		private string WriteSettings(string iface, Dictionary<string, string> values)
		{
			if (iface == null || !interfaces.TryGetValue(iface, out Dictionary<string, string> settings))
				return Error("Unknown interface '" + iface + "'");

			// All or nothing: every value is checked before any is kept.
			foreach (string name in values.Keys)
			{
				if (!settings.ContainsKey(name))
					return Error("Unknown setting '" + name + "' in " + iface);
				if (name == SETTING_MAC)
					return Error("Setting '" + name + "' is read-only");
			}
			foreach (KeyValuePair<string, string> value in values)
				settings[value.Key] = value.Value ?? "";
			return Ok(null);
		}

		private static string Ok(Dictionary<string, string> values)
		{
			JObject answer = new JObject { ["status"] = STATUS_OK };
			if (values != null)
				answer["values"] = JObject.FromObject(values);
			return answer.ToString(Newtonsoft.Json.Formatting.None);
		}

		private static string Error(string error)
		{
			return new JObject { ["status"] = STATUS_ERROR, ["error"] = error }.ToString(Newtonsoft.Json.Formatting.None);
		}
	}
}
