using System;

namespace ConnectCoreBLEConfigurator.Exceptions
{
	/// <summary>
	/// Exception thrown when a request to the remote manager fails.
	/// </summary>
	public class DRMException : Exception
	{
		public DRMException(string message) : base(message)
		{
		}
	}
}
