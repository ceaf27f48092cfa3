using System.Collections.Generic;

namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// Details of a board, as it last gave them. A device not connected (or none) gives empty
	/// values.
	/// </summary>
	public class DeviceInformation
	{
		// Names of the values in the board's answer.
		internal const string MAC = "mac";
		internal const string TYPE = "type";
		internal const string VARIANT = "variant";
		internal const string SERIAL = "serial";
		internal const string UBOOT = "uboot";
		internal const string KERNEL = "kernel";
		internal const string DEY = "dey";
		internal const string INTERFACES = "interfaces";

		public string MACAddress { get; }
		public string Variant { get; }
		public string SerialNumber { get; }
		public string UBootVersion { get; }
		public string KernelVersion { get; }
		public string DeyVersion { get; }

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="device">The device, or null.</param>
		public DeviceInformation(ConnectCoreDevice device)
		{
			Dictionary<string, string> values = device?.DeviceInfoValues ?? new Dictionary<string, string>();
			MACAddress = GetValue(values, MAC);
			Variant = GetValue(values, VARIANT);
			SerialNumber = GetValue(values, SERIAL);
			UBootVersion = GetValue(values, UBOOT);
			KernelVersion = GetValue(values, KERNEL);
			DeyVersion = GetValue(values, DEY);
		}

		private static string GetValue(Dictionary<string, string> values, string name)
		{
			return values.TryGetValue(name, out string value) && value != null ? value : "";
		}
	}
}
