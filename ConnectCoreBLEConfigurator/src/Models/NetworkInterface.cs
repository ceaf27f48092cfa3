using System.Collections.Generic;
using System.Threading.Tasks;
using ConnectCoreBLEConfigurator.DEY;

namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// The settings of a network interface of the board.
	/// </summary>
	public abstract class NetworkInterface : ConfigurationCategory
	{
		/// <summary>
		/// Name of the interface in the board, e.g. "eth0".
		/// </summary>
		public string Interface { get; }

		protected NetworkInterface(ConnectCoreDevice device, string name, string icon, string iface, List<AbstractSetting> settings)
			: base(device, name, icon, settings)
		{
			Interface = iface;
		}

		protected override async Task<Dictionary<string, string>> ReadValues(List<string> labels)
		{
			return (await device.SendRequest(DEYRequest.ReadSettings(Interface, labels))).Values;
		}

		protected override Task WriteValues(Dictionary<string, string> values)
		{
			return device.SendRequest(DEYRequest.WriteSettings(Interface, values));
		}
	}
}
