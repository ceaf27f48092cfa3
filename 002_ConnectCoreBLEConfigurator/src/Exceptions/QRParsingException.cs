using System;

namespace ConnectCoreBLEConfigurator.Exceptions
{
	/// <summary>
	/// Exception thrown when the text read from a device label does not have the expected format.
	/// </summary>
	public class QRParsingException : Exception
	{
		public QRParsingException() : base()
		{
		}

		public QRParsingException(string message) : base(message)
		{
		}

		public QRParsingException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
