using System;

namespace ConnectCoreBLEConfigurator.Exceptions
{
	/// <summary>
	/// Exception thrown when the text read from a device label does not have the expected format.
	/// </summary>
	public class QRParsingException : Exception
	{
		public QRParsingException(string message) : base(message)
		{
		}
	}
}
