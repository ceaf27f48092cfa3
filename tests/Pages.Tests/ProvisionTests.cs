/*
 * These tests provision the connected board into an existing cloud account. A cloud test server is
 * restarted for each test instance, and its store is checked directly. Open creates an account
 * with another board pending, optionally activates it, connects to the 8M Nano and types the user
 * name. Each test then types the password itself. The cases are success, activation through the
 * token popup, and errors for a bad password or a wrong token, after which the board stays free.
 */
using System.IO;
using CloudServices;
using Xunit;

namespace Pages.Tests
{
	/// <summary>
	/// Provision device → Use existing account, against the cloud stand-in.
	/// </summary>
	public class ProvisionTests : ScreenTest
	{
		/// <summary>
		/// This is the MAC from LABEL_8MN without colons, used as the key when asking the store for
		/// the device status.
		/// </summary>
		private const string MAC_8MN = "0004F32A105C";
		private const string PROVISIONED = "The device has successfully been provisioned in your account.";

		/// <summary>
		/// xUnit creates a new instance for each test, so every test restarts the server.
		/// </summary>
		private readonly CloudStore store = CloudTestServer.Restart().Store;

		/// <summary>
		/// Makes an account owning another board, activated or not, and opens the existing account page with its user.
		/// </summary>
		private Account Open(bool active)
		{
			Account account = new Account { User = "ana", Password = "Secret-1", Phone = "+34600111222", PendingMac = "00409D112233" };
			store.CreateAccount(account);
			// An account left inactive makes provisioning go through the token popup.
			if (active)
				store.ActivateAccount(account.User, null, account.Token);
			Connect(BOARD_8MN, PASSWORD_8MN);
			Do("tap Provision device");
			Do("tap Use existing account");
			Do("type \"User name\" ana");
			return account;
		}

		[Fact]
		public void ExistingAccountProvisionsTheBoardAndReturnsToTheDevicePage()
		{
			Open(true);
			// The button stays disabled until a password is typed.
			Assert.Contains("[button] Provision Device (disabled)", screen.Render());
			Do("type Password Secret-1");
			Do("tap Provision Device");

			// Provisioning finishes asynchronously; its message appears over the device page.
			string shown = WaitFor(PROVISIONED);
			Assert.Contains("=== Manage device ===", shown);
			Assert.Equal("provisioned", store.DeviceStatus(MAC_8MN).Text);
			Assert.Contains("=== Manage device ===", Do("tap Close"));
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void AccountToActivateGoesThroughTheTokenPopup(bool typed)
		{
			Account account = Open(false);
			Do("type Password Secret-1");
			// Outside WithoutSMS, this test types no token and only waits for provisioning.
			if (!typed)
			{
				Do("tap Provision Device");
				WaitFor(PROVISIONED);
			}
			else
				CloudTestServer.WithoutSMS(() =>
				{
					Assert.Contains("[popup] TokenPage", Do("tap Provision Device"));
					// The test counts the SMS files for the phone before the resend, so the resend
					// must add exactly one.
					int sent = Directory.GetFiles(CloudTestServer.SMSFolder, "*" + account.Phone + ".txt").Length;
					Do("tap Resend activation token");
					Assert.Equal(sent + 1, Directory.GetFiles(CloudTestServer.SMSFolder, "*" + account.Phone + ".txt").Length);
					// LastToken gives the newest token sent to the phone, which is the resent one.
					Do("type TokenControl " + CloudTestServer.LastToken(account.Phone));
					Do("tap Activate");
					WaitFor(PROVISIONED);
				});
			Assert.Equal("provisioned", store.DeviceStatus(MAC_8MN).Text);
		}

		[Theory]
		[InlineData(true, "Error provisioning device: Invalid user name or password.")]
		[InlineData(false, "Error provisioning device: Invalid activation token.")]
		public void BadCredentialsOrAWrongTokenShowTheirError(bool active, string error)
		{
			Account account = Open(active);
			CloudTestServer.WithoutSMS(() =>
			{
				// An active account gets a wrong password. An inactive account gets the right
				// password so the flow reaches the token popup.
				Do(active ? "type Password Secret-2" : "type Password Secret-1");
				Do("tap Provision Device");
				if (!active)
				{
					string token = CloudTestServer.LastToken(account.Phone);
					// This picks a token that must differ from the one sent: 000000, or 000001 if
					// 000000 was sent.
					Do("type TokenControl " + (token == "000000" ? "000001" : "000000"));
					Do("tap Activate");
				}
				Assert.Contains(error, WaitFor("[alert] Provisining error"));
			});
			// OK returns to the existing account page, and the device status stays free.
			Assert.Contains("=== Existing account ===", Do("answer OK"));
			Assert.Equal("free", store.DeviceStatus(MAC_8MN).Text);
		}
	}
}
