using System.Linq;

namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// A kind of ConnectCore board, as the board names it in its device information.
	/// </summary>
	public class DeviceType
	{
		public static readonly DeviceType UNKNOWN = new DeviceType(null, "Unknown device", "device_unknown.png");

		private static readonly DeviceType[] TYPES =
		{
			new DeviceType("ccimx8mn", "ConnectCore 8M Nano", "ccimx8mn.png"),
			new DeviceType("ccimx6ul", "ConnectCore 6UL", "ccimx6ul.png"),
		};

		private readonly string id;

		/// <summary>
		/// Name of the kind of board.
		/// </summary>
		public string Name { get; }

		/// <summary>
		/// File name of the board's picture.
		/// </summary>
		public string ImageSource { get; }

		private DeviceType(string id, string name, string imageSource)
		{
			this.id = id;
			Name = name;
			ImageSource = imageSource;
		}

		/// <summary>
		/// Gives the kind of board with the given identifier.
		/// </summary>
		/// <param name="id">Identifier the board gives, e.g. "ccimx8mn".</param>
		/// <returns>The kind of board, <see cref="UNKNOWN"/> if no kind has that identifier.</returns>
		public static DeviceType FromId(string id)
		{
			return TYPES.FirstOrDefault(t => t.id == id) ?? UNKNOWN;
		}
	}
}
