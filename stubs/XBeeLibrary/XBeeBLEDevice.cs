// Stand-in for the XBee library (the maker's; not to be fetched): a device reached over Bluetooth
// LE. Opening connects through the Bluetooth adapter (stubs/Plugin.BLE) and opens an authenticated
// session with the password on the simulated board (stubs/ConnectCoreDevices).
using ConnectCoreDevices;
using Plugin.BLE;
using Plugin.BLE.Abstractions.Contracts;
using XBeeLibrary.Core;
using XBeeLibrary.Core.Exceptions;

namespace XBeeBLEDevice.Xamarin
{
	/// <summary>
	/// An XBee device over Bluetooth LE, authenticated with a password.
	/// </summary>
	public class XBeeBLEDevice : AbstractXBeeDevice
	{
		private readonly IDevice device;
		private readonly string password;
		private BoardSession session;

		public XBeeBLEDevice(IDevice device, string password)
		{
			this.device = device;
			this.password = password;
		}

		public override bool IsOpen => session != null && session.IsOpen && CrossBluetoothLE.Current.IsOn;

		/// <summary>
		/// Connects to the device and authenticates with the password.
		/// </summary>
		/// <exception cref="Plugin.BLE.Abstractions.Exceptions.DeviceConnectionException">If the device cannot be reached.</exception>
		/// <exception cref="BluetoothAuthenticationException">If the device refuses the password.</exception>
		/// <exception cref="XBeeException">If the session cannot be opened for another reason.</exception>
		public override void Open()
		{
			IAdapter adapter = CrossBluetoothLE.Current.Adapter;
			adapter.ConnectToDeviceAsync(device).GetAwaiter().GetResult();
			try
			{
				if (!(device.NativeDevice is SimulatedBoard board))
					throw new XBeeException("Device " + device.Name + " is not an XBee device");
				session = board.OpenSession(password);
			}
			catch (AuthenticationRefusedException e)
			{
				adapter.DisconnectDeviceAsync(device);
				throw new BluetoothAuthenticationException(e.Message);
			}
			catch (LinkLostException e)
			{
				adapter.DisconnectDeviceAsync(device);
				throw new XBeeException(e.Message);
			}
		}

		public override void Close()
		{
			session?.Close();
			CrossBluetoothLE.Current.Adapter.DisconnectDeviceAsync(device);
		}

		protected override void WriteData(byte[] data)
		{
			try
			{
				session.Send(data);
			}
			catch (LinkLostException e)
			{
				throw new XBeeException(e.Message);
			}
		}

		protected override byte[] ReadData(int timeout)
		{
			if (session == null)
				throw new XBeeException("Connection interface is not open");
			try
			{
				return session.Receive(timeout);
			}
			catch (LinkLostException e)
			{
				throw new XBeeException(e.Message);
			}
		}
	}
}
