// Stand-in for the Android head's SMS retriever (ISMSDependencyService over the phone's SMS
// Retriever API): the phone's text messages are the files the cloud stand-in writes into the SMS
// folder (setting CLOUD_SMS_FOLDER). Once started, it hands the six-digit code of the newest
// message not retrieved yet to the token popup with MessagingCenter, and stops.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ConnectCoreBLEConfigurator.Pages;
using ConnectCoreBLEConfigurator.Services;
using Xamarin.Forms;

namespace DependencyServices
{
	/// <summary>
	/// SMS retriever reading the cloud stand-in's SMS folder.
	/// </summary>
	public class SMSDependencyService : ISMSDependencyService
	{
		private const string SETTING_SMS_FOLDER = "CLOUD_SMS_FOLDER";

		/// <summary>
		/// How long a retriever listens, as on the phone.
		/// </summary>
		private static readonly TimeSpan TIMEOUT = TimeSpan.FromMinutes(5);
		/// <summary>
		/// A message written this long before the retriever starts still reaches it: on a phone
		/// the message sent just before would arrive a moment after.
		/// </summary>
		private static readonly TimeSpan SENT_BEFORE = TimeSpan.FromMinutes(1);
		private static readonly TimeSpan POLL_INTERVAL = TimeSpan.FromMilliseconds(250);
		private static readonly Regex CODE = new Regex("\\b[0-9]{6}\\b");

		private readonly object sync = new object();
		// Messages already handed over, or older than one handed over.
		private readonly HashSet<string> retrieved = new HashSet<string>();

		/// <summary>
		/// Not part of the stand-in: the app never asks for the app's hash.
		/// </summary>
		public string GenerateHashKey() => throw new NotSupportedException();

		/// <summary>
		/// Starts listening for a message with a code; the code goes to the token popup.
		/// </summary>
		public void StartSMSRetriever()
		{
			DateTime since = DateTime.UtcNow - SENT_BEFORE;
			DateTime until = DateTime.UtcNow + TIMEOUT;
			Task.Run(async () =>
			{
				while (DateTime.UtcNow < until)
				{
					string code = Retrieve(since);
					if (code != null)
					{
						MessagingCenter.Send(code, TokenPage.ACTIVATION_TOKEN_TAG);
						return;
					}
					await Task.Delay(POLL_INTERVAL);
				}
			});
		}

		/// <summary>
		/// Takes the newest message written since the given time and not retrieved yet.
		/// </summary>
		/// <returns>Its six-digit code, or <c>null</c> if there is no such message.</returns>
		private string Retrieve(DateTime since)
		{
			string folder = Environment.GetEnvironmentVariable(SETTING_SMS_FOLDER) ?? Path.Combine(Path.GetTempPath(), "connectcore-sms");
			if (!Directory.Exists(folder))
				return null;
			lock (sync)
			{
				// The names begin with the time they were sent, so they sort from oldest to newest.
				string[] messages = Directory.GetFiles(folder, "*.txt").OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal).ToArray();
				for (int i = messages.Length - 1; i >= 0; i--)
				{
					if (retrieved.Contains(messages[i]) || File.GetLastWriteTimeUtc(messages[i]) < since)
						break;
					Match code = CODE.Match(File.ReadAllText(messages[i]));
					if (!code.Success)
						continue;
					for (int j = 0; j <= i; j++)
						retrieved.Add(messages[j]);
					return code.Value;
				}
				return null;
			}
		}
	}
}
