using System;

namespace ConnectCoreBLEConfigurator.Exceptions
{
	/// <summary>
	/// Exception thrown when the communication with a device fails.
	/// </summary>
	public class CommunicationException : Exception
	{
		public CommunicationException(string message) : base(message)
		{
		}

		public CommunicationException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
