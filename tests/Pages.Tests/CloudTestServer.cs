using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using CloudServices;

namespace Pages.Tests
{
	/// <summary>
	/// The cloud stand-in for the page tests: started lazily (again by Restart), on a free loopback port, with the settings
	/// that point the app (CLOUD_SERVICES_URL) and the SMS retriever (CLOUD_SMS_FOLDER) at it.
	/// </summary>
	public static class CloudTestServer
	{
		public static readonly string SMSFolder = Path.Combine(Path.GetTempPath(), "pages-sms-" + Guid.NewGuid().ToString("N"));
		private static CloudServer server;

		public static CloudServer Server => server ?? Restart();

		/// <summary>
		/// Starts a new stand-in with an empty store (each board free again), in place of the running one.
		/// </summary>
		public static CloudServer Restart()
		{
			server?.Dispose();
			Environment.SetEnvironmentVariable(CloudServer.SETTING_SMS_FOLDER, SMSFolder);
			server = CloudServer.Start(SMSFolder);
			Environment.SetEnvironmentVariable("CLOUD_SERVICES_URL", server.Address + "/ws/");
			return server;
		}

		/// <summary>
		/// Runs the action with the SMS retriever watching an empty folder, so a token must be typed; then hands the
		/// retriever started meanwhile a message of its own, so that it takes no later token.
		/// </summary>
		public static void WithoutSMS(Action action)
		{
			Environment.SetEnvironmentVariable(CloudServer.SETTING_SMS_FOLDER, SMSFolder + "-none");
			try
			{
				action();
			}
			finally
			{
				Environment.SetEnvironmentVariable(CloudServer.SETTING_SMS_FOLDER, SMSFolder);
				File.WriteAllText(Path.Combine(SMSFolder, DateTime.UtcNow.ToString("yyyyMMdd-HHmmss-fff") + "-0000-none.txt"), "000000");
				Thread.Sleep(1000);
			}
		}

		/// <summary>
		/// Returns the token of the last text message sent to the phone.
		/// </summary>
		public static string LastToken(string phone)
		{
			string file = Directory.GetFiles(SMSFolder, "*-" + phone + ".txt").OrderBy(f => f, StringComparer.Ordinal).Last();
			return Regex.Match(File.ReadAllText(file), "\\b[0-9]{6}\\b").Value;
		}
	}
}
