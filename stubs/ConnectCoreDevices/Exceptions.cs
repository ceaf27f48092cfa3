// Stand-in for the ConnectCore boards themselves (a device): what a board does when it refuses a
// session or the link to it is gone.
using System;

namespace ConnectCoreDevices
{
	/// <summary>
	/// The board refused the password given to open a session.
	/// </summary>
	public class AuthenticationRefusedException : Exception
	{
		public AuthenticationRefusedException(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// The Bluetooth link to the board is gone (out of reach, or its Bluetooth service restarted).
	/// </summary>
	public class LinkLostException : Exception
	{
		public LinkLostException(string message) : base(message)
		{
		}
	}
}
