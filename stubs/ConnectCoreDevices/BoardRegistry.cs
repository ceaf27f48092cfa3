// Stand-in for the ConnectCore boards themselves (a device): the simulated boards within reach of the
// phone, read from a data file (boards.json next to this assembly, or the file the setting
// CONNECTCORE_BOARDS_FILE names). The Bluetooth radio stand-in hears them, the XBee library stand-in
// opens sessions on them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ConnectCoreDevices
{
	/// <summary>
	/// The simulated boards, loaded once from the data file.
	/// </summary>
	public static class BoardRegistry
	{
		/// <summary>
		/// Setting (environment variable) with the path of the boards data file.
		/// </summary>
		public const string BOARDS_FILE_SETTING = "CONNECTCORE_BOARDS_FILE";

		/// <summary>
		/// Setting (environment variable): comma separated names or BLE MACs of the boards that are
		/// out of the phone's reach (not heard, no connection, sessions dropped). Read at every use.
		/// </summary>
		public const string OUT_OF_RANGE_SETTING = "CONNECTCORE_BOARDS_OUT_OF_RANGE";

		private const string DEFAULT_FILE_NAME = "boards.json";

		private static readonly object sync = new object();
		private static List<SimulatedBoard> boards;

		/// <summary>
		/// The simulated boards, loaded from the data file on first use.
		/// </summary>
		public static IReadOnlyList<SimulatedBoard> Boards
		{
			get
			{
				lock (sync)
				{
					if (boards == null)
						Load();
					return boards;
				}
			}
		}

		/// <summary>
		/// Loads (again) the boards from the data file the setting names, or the default one: every
		/// board gets back the state the file gives it.
		/// </summary>
		public static void Load()
		{
			string path = Environment.GetEnvironmentVariable(BOARDS_FILE_SETTING);
			if (string.IsNullOrEmpty(path))
				path = Path.Combine(Path.GetDirectoryName(typeof(BoardRegistry).Assembly.Location), DEFAULT_FILE_NAME);

			JObject data = JObject.Parse(File.ReadAllText(path));
			List<SimulatedBoard> loaded = data["boards"].Select(b => new SimulatedBoard((JObject)b)).ToList();
			lock (sync)
			{
				if (boards != null)
				{
					foreach (SimulatedBoard board in boards)
						board.CloseSessions();
				}
				boards = loaded;
			}
		}

		/// <summary>
		/// Whether the board is within reach, as the out-of-range setting says now.
		/// </summary>
		internal static bool IsInRange(SimulatedBoard board)
		{
			string outOfRange = Environment.GetEnvironmentVariable(OUT_OF_RANGE_SETTING);
			if (string.IsNullOrEmpty(outOfRange))
				return true;

			return !outOfRange.Split(',').Select(s => s.Trim()).Any(s =>
				s.Equals(board.Name, StringComparison.OrdinalIgnoreCase) || s.Equals(board.BleMac, StringComparison.OrdinalIgnoreCase));
		}
	}
}
