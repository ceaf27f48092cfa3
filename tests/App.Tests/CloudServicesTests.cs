using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using CloudServices;
using ConnectCoreBLEConfigurator.Exceptions;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Utils;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// CloudServicesUtils against the cloud stand-in.
	/// </summary>
	public class CloudServicesTests
	{
		private static DRMCredentials Credentials(AccountInformation account, string password)
		{
			return new DRMCredentials(DRMServer.DEFAULT_SERVER, account.User, password);
		}

		[Fact]
		public void CreatedAccountIsActivatedOnlyWithTheTokenSentBySMS()
		{
			AccountInformation account = CloudStandIn.NewAccount();
			CloudServicesUtils.CreateAccount(account);
			string token = CloudStandIn.LastToken(account.Phone);
			Assert.Matches("^[0-9]{6}$", token);
			// Creating it again before its activation is redirected to the token endpoint.
			Assert.True(CloudServicesUtils.IsRedirectToToken(
				Assert.Throws<CloudServicesException>(() => CloudServicesUtils.CreateAccount(account))));

			string wrongToken = ((int.Parse(token) + 1) % 1000000).ToString("D6");
			CloudServicesException e = Assert.Throws<CloudServicesException>(() => CloudServicesUtils.ActivateAccount(account, wrongToken));
			Assert.False(CloudServicesUtils.IsRedirectToToken(e));

			CloudServicesUtils.ActivateAccount(account, token);
			Assert.False(CloudServicesUtils.CanProvisionDevice(account.Mac));
		}

		[Fact]
		public void RegisterDeviceProvisionsAFreeBoardInAnActiveAccount()
		{
			AccountInformation account = CloudStandIn.ActiveAccount();
			string mac = CloudStandIn.NewMac();
			Assert.True(CloudServicesUtils.CanProvisionDevice(mac));

			CloudServicesUtils.RegisterDevice(Credentials(account, account.Password), mac);

			Assert.False(CloudServicesUtils.CanProvisionDevice(mac));
		}

		[Fact]
		public void RegisterDeviceForAnAccountToActivateRedirectsToTheToken()
		{
			AccountInformation account = CloudStandIn.NewAccount();
			CloudServicesUtils.CreateAccount(account);
			string mac = CloudStandIn.NewMac();

			CloudServicesException e = Assert.Throws<CloudServicesException>(
				() => CloudServicesUtils.RegisterDevice(Credentials(account, account.Password), mac));
			Assert.True(CloudServicesUtils.IsRedirectToToken(e));

			// The provisioning page goes on: a new token, then the activation provisions the board.
			AccountInformation activation = new AccountInformation { Mac = mac, User = account.User };
			CloudServicesUtils.RequestActivationToken(activation);
			CloudServicesUtils.ActivateAccount(activation, CloudStandIn.LastToken(account.Phone));
			Assert.False(CloudServicesUtils.CanProvisionDevice(mac));
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void RegisterDeviceWithBadCredentialsIsRefused(bool unknownUser)
		{
			AccountInformation account = CloudStandIn.ActiveAccount();
			DRMCredentials credentials = unknownUser ? new DRMCredentials(DRMServer.DEFAULT_SERVER, account.User + "-unknown", account.Password)
				: Credentials(account, account.Password + "x");

			CloudServicesException e = Assert.Throws<CloudServicesException>(
				() => CloudServicesUtils.RegisterDevice(credentials, CloudStandIn.NewMac()));
			Assert.False(CloudServicesUtils.IsRedirectToToken(e));
			Assert.Equal("Invalid user name or password.", e.Message);
		}
	}

	/// <summary>
	/// The cloud stand-in shared by the tests of this process: started once on a free loopback
	/// port, with the settings that point the app (CLOUD_SERVICES_URL) and the SMS retriever
	/// (CLOUD_SMS_FOLDER) at it. The remote manager is at its Address.
	/// </summary>
	public static class CloudStandIn
	{
		private static readonly string smsFolder = Path.Combine(Path.GetTempPath(), "cloud-sms-" + Guid.NewGuid().ToString("N"));
		private static readonly Lazy<CloudServer> server = new Lazy<CloudServer>(() =>
		{
			Environment.SetEnvironmentVariable(CloudServer.SETTING_SMS_FOLDER, smsFolder);
			CloudServer started = CloudServer.Start(smsFolder);
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => Directory.Delete(smsFolder, true);
			Environment.SetEnvironmentVariable("CLOUD_SERVICES_URL", started.Address + "/ws/");
			return started;
		});
		private static int count;

		public static CloudServer Server => server.Value;

		/// <summary>
		/// Returns a MAC no other test uses.
		/// </summary>
		public static string NewMac()
		{
			return "00409D" + Interlocked.Increment(ref count).ToString("X6");
		}

		/// <summary>
		/// Returns the information of an account not created yet, for a board of its own.
		/// </summary>
		public static AccountInformation NewAccount()
		{
			_ = Server;
			int n = Interlocked.Increment(ref count);
			return new AccountInformation
			{
				Mac = NewMac(), User = "user" + n, Password = "Secret-" + n, Email = "user" + n + "@example.com",
				FirstName = "Ana", LastName = "García", Company = "Test", Phone = "+3460" + n.ToString("D7")
			};
		}

		/// <summary>
		/// Returns the information of an account created and activated in the stand-in's store.
		/// </summary>
		public static AccountInformation ActiveAccount()
		{
			AccountInformation info = NewAccount();
			Account account = new Account { User = info.User, Password = info.Password, Phone = info.Phone, PendingMac = info.Mac };
			Assert.Equal(201, Server.Store.CreateAccount(account).Status);
			Assert.Equal(200, Server.Store.ActivateAccount(info.User, info.Mac, account.Token).Status);
			return info;
		}

		/// <summary>
		/// Returns the token of the last text message sent to the phone.
		/// </summary>
		public static string LastToken(string phone)
		{
			string file = Directory.GetFiles(smsFolder, "*-" + phone + ".txt").OrderBy(f => f, StringComparer.Ordinal).Last();
			return Regex.Match(File.ReadAllText(file), "\\b[0-9]{6}\\b").Value;
		}
	}
}
