/*
 * Exposes a device's name, MAC addresses, type and information for a page, with a change event for
 * each. With a device, FillDeviceInformation copies its values. Without one, it shows
 * placeholders: an empty MAC, the UNKNOWN type and a DeviceInformation built from null. SetDevice
 * swaps the device later and refills everything, which also re-raises IsDeviceConnected.
 */
using ConnectCoreBLEConfigurator.Exceptions;
using ConnectCoreBLEConfigurator.Models;

namespace ConnectCoreBLEConfigurator.ViewModels
{
	public class DevicePageViewModel : DeviceViewModelBase
	{
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
				this.RaisePropertyChangedEvent("Name");
			}
		}

		public string MacAddress
		{
			get
			{
				return this.macAddress;
			}
			set
			{
				this.macAddress = value;
				this.RaisePropertyChangedEvent("MacAddress");
			}
		}

		public string BLEMacAddress
		{
			get
			{
				return this.bleMacAddress;
			}
			set
			{
				this.bleMacAddress = value;
				this.RaisePropertyChangedEvent("BLEMacAddress");
			}
		}

		private DeviceType deviceType;
		public DeviceType DeviceType
		{
			get
			{
				return this.deviceType;
			}
			set
			{
				this.deviceType = value;
				this.RaisePropertyChangedEvent("DeviceType");
			}
		}

		private DeviceInformation deviceInformation;

		public DeviceInformation DeviceInformation
		{
			get
			{
				return deviceInformation;
			}
			set
			{
				this.deviceInformation = value;
				this.RaisePropertyChangedEvent("DeviceInformation");
				this.RaisePropertyChangedEvent("IsDeviceConnected");
			}
		}

		/// <summary>
		/// Reads the live connection state on each get, so bindings see a new value only when
		/// DeviceInformation is set.
		/// </summary>
		public bool IsDeviceConnected
		{
			get
			{
				return this.device != null && this.device.IsConnected;
			}
		}

		private string name = "";
		private string macAddress = "";
		private string bleMacAddress = "";

		public DevicePageViewModel(ConnectCoreDevice device) : base(device)
		{
			FillDeviceInformation();
		}

		/// <summary>
		/// The cast picks the device constructor, which fills the properties while bleMacAddress
		/// still holds its empty initializer. The field is then set directly and raises no event.
		/// It is shown only when FillDeviceInformation runs again through SetDevice.
		/// </summary>
		public DevicePageViewModel(string bleMac) : this((ConnectCoreDevice)null)
		{
			this.bleMacAddress = bleMac;
		}

		private void FillDeviceInformation()
		{
			this.BLEMacAddress = device != null ? device.BLEMac : bleMacAddress;
			this.MacAddress = device != null ? device.DeviceInformation.MACAddress : "";
			this.DeviceType = device != null ? device.DeviceType : ConnectCoreBLEConfigurator.Models.DeviceType.UNKNOWN;
			this.DeviceInformation = device != null ? device.DeviceInformation : new DeviceInformation(device);
		}

		internal void SetDevice(ConnectCoreDevice device)
		{
			this.device = device;
			FillDeviceInformation();
		}
	}
}
