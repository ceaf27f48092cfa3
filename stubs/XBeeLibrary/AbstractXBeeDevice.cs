// Stand-in for the XBee library (the maker's; not to be fetched): a device the app exchanges user
// data with once its connection is open. The transport is left to the subclass (Bluetooth here).
using XBeeLibrary.Core.Exceptions;
using XBeeLibrary.Core.Packet.Common;

namespace XBeeLibrary.Core
{
	/// <summary>
	/// An XBee device: open, exchange user data, close.
	/// </summary>
	public abstract class AbstractXBeeDevice
	{
		public abstract bool IsOpen { get; }

		/// <exception cref="XBeeException">If the connection cannot be opened.</exception>
		public abstract void Open();

		public abstract void Close();

		protected abstract void WriteData(byte[] data);

		/// <returns>The data received, or null if nothing came in time.</returns>
		protected abstract byte[] ReadData(int timeout);

		/// <summary>
		/// Sends user data to the device.
		/// </summary>
		/// <exception cref="XBeeException">If the connection is not open or the data cannot be sent.</exception>
		public void SendUserData(byte[] data)
		{
			if (!IsOpen)
				throw new XBeeException("Connection interface is not open");
			WriteData(data);
		}

		/// <summary>
		/// Reads the next user data sent by the device, waiting up to the given milliseconds.
		/// </summary>
		/// <returns>The packet received, or null if nothing came in time.</returns>
		/// <exception cref="XBeeException">If the connection was lost with nothing left to read.</exception>
		public UserDataPacket ReadUserData(int timeout)
		{
			byte[] data = ReadData(timeout);
			return data == null ? null : new UserDataPacket(data);
		}
	}
}

namespace XBeeLibrary.Core.Packet.Common
{
	/// <summary>
	/// User data received from a device.
	/// </summary>
	public class UserDataPacket
	{
		public UserDataPacket(byte[] data)
		{
			Data = data;
		}

		public byte[] Data { get; }
	}
}
