using System;

namespace ConnectCoreBLEConfigurator.Exceptions
{
	/// <summary>
	/// Exception thrown when a request to the cloud services fails.
	/// </summary>
	public class CloudServicesException : Exception
	{
		public CloudServicesException(string message) : base(message)
		{
		}
	}
}
