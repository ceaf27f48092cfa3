using System;
using System.Collections.Generic;

namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// A remote manager server where devices are registered.
	/// </summary>
	public class DRMServer
	{
		/******************************* CONSTANTS ********************************/

		private const string DEFAULT_SERVER_URL = "https://remotemanager.fentetor.com";

		/// <summary>
		/// Setting (environment variable) that replaces the address of the default server.
		/// </summary>
		private const string SETTING_DRM_SERVER_URL = "DRM_SERVER_URL";

		public static readonly DRMServer DEFAULT_SERVER = new DRMServer(
			Environment.GetEnvironmentVariable(SETTING_DRM_SERVER_URL) ?? DEFAULT_SERVER_URL, "Remote Manager");

		/// <summary>
		/// The known servers: URL to the name shown to the user.
		/// </summary>
		public static readonly Dictionary<string, string> Dictionary = new Dictionary<string, string>
		{
			{ DEFAULT_SERVER.URL, DEFAULT_SERVER.Name }
		};

		/******************************* PROPERTIES ********************************/

		public string URL { get; private set; }

		public string Name { get; private set; }

		/******************************* METHODS ********************************/

		public DRMServer(string url, string name)
		{
			URL = url;
			Name = name;
		}

		/// <summary>
		/// Gets the known server with the given URL, or the default server when the URL is not known.
		/// </summary>
		public static DRMServer GetFromURL(string url)
		{
			return url != null && Dictionary.ContainsKey(url) ? new DRMServer(url, Dictionary[url]) : DEFAULT_SERVER;
		}
	}
}
