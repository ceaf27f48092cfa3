namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// Credentials of a remote manager account and the server they belong to.
	/// </summary>
	public class DRMCredentials
	{
		/******************************* PROPERTIES ********************************/

		public DRMServer Server { get; private set; }

		public string User { get; private set; }

		public string Password { get; private set; }

		/******************************* METHODS ********************************/

		public DRMCredentials(DRMServer server, string user, string password)
		{
			Server = server;
			User = user;
			Password = password;
		}
	}
}
