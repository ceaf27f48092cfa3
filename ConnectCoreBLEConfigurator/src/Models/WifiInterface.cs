using System.Collections.Generic;
using FontAwesome;

namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// A Wi-Fi interface of the board.
	/// </summary>
	public class WifiInterface : NetworkInterface
	{
		public WifiInterface(ConnectCoreDevice device, string name, string iface, List<AbstractSetting> settings)
			: base(device, name, FontAwesomeIcons.Wifi, iface, settings)
		{
		}
	}
}
