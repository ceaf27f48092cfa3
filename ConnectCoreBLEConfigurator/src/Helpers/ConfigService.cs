namespace ConnectCoreBLEConfigurator.Helpers
{
	/// <summary>
	/// Checks on the phone's own configuration.
	/// </summary>
	public static class ConfigService
	{
		/// <summary>
		/// Whether the phone has a network connection up.
		/// </summary>
		public static bool IsInternetAvailable()
		{
			return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
		}
	}
}
