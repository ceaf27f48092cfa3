using System.Collections.Generic;
using FontAwesome;

namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// An Ethernet interface of the board.
	/// </summary>
	public class EthernetInterface : NetworkInterface
	{
		public EthernetInterface(ConnectCoreDevice device, string name, string iface, List<AbstractSetting> settings)
			: base(device, name, FontAwesomeIcons.Ethernet, iface, settings)
		{
		}
	}
}
