// Stand-in for the XBee library (the maker's; not to be fetched): the errors of a session with a
// device. A refused password is a BluetoothAuthenticationException, so it can be told apart.
using System;

namespace XBeeLibrary.Core.Exceptions
{
	/// <summary>
	/// An operation with an XBee device failed.
	/// </summary>
	public class XBeeException : Exception
	{
		public XBeeException(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// The device refused the Bluetooth password.
	/// </summary>
	public class BluetoothAuthenticationException : XBeeException
	{
		public BluetoothAuthenticationException(string message) : base(message)
		{
		}
	}
}
