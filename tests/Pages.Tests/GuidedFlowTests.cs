/*
 * Tests for the guided flow that begins when a scanned label opens a device page. Inside the flow,
 * each page shows "Step n of 5": the device page is step 2, then network, account and Bluetooth
 * password, ending with a congratulations message on the home page. Back during a step asks
 * whether to cancel, and answering Yes disconnects the board. Outside the flow the same pages show
 * section titles instead of the step counter. Since the flow changes a board's password, disposal
 * reloads BoardRegistry.
 */
using System;
using System.Linq;
using System.Reflection;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Pages;
using ConnectCoreDevices;
using Xamarin.Forms;
using Xunit;

namespace Pages.Tests
{
	/// <summary>
	/// The guided 'Get started' flow, from the device page a scanned label opens (step 2).
	/// </summary>
	public class GuidedFlowTests : ScreenTest, IDisposable
	{
		private const string NEW_PASSWORD = "guided77";

		[Fact]
		public void FromLabel_EachStepGoesOn_ToCongratulations()
		{
			// The server is restarted so that the store is empty and the account made below is
			// new.
			CloudTestServer.Restart();
			Assert.Contains("=== Configure network ===", OpenFromLabel());
			string shown = Do("tap Ethernet");
			Assert.Contains("Step 3 of 5", shown);
			// Inside the flow the network page shows no Save button.
			Assert.DoesNotContain("[button] Save", shown);

			shown = Do("tap Continue");
			Assert.Contains("=== Provision device ===", shown);
			Assert.Contains("Step 4 of 5", shown);
			// Splitting on the title gives two parts only when the title appears exactly once.
			Assert.Equal(2, shown.Split("Create/select account").Length);

			Assert.Contains("Step 4 of 5", Do("tap Create new account"));
			foreach (string field in new[] { "\"User name\" ana", "Password Secret-123", "\"Confirm password\" Secret-123", "Email ana@example.com",
				"\"First name\" Ana", "\"Last name\" Diaz", "Company Acme", "Phone +34600111333" })
				Do("type " + field);
			Do("tap Create account");
			Do("answer Yes");
			shown = WaitFor("=== Change Bluetooth password ===");
			Assert.Contains("Step 5 of 5", shown);
			Assert.Contains("provisioned in your account", shown);
			Do("tap Close");

			Assert.Contains("[alert] Cancel getting started", Do("back"));
			// Answering No to the cancel question stays on step 5.
			Assert.Contains("Step 5 of 5", Do("answer No"));

			Do("type Password " + NEW_PASSWORD);
			Do("type \"Confirm password\" " + NEW_PASSWORD);
			shown = Do("tap Change password");
			Assert.Contains("=== HomePage ===", shown);
			Assert.Contains("Congratulations!", shown);
		}

		[Fact]
		public void FailedConnectivityCheck_KeepsNetworkStep()
		{
			OpenFromLabel();
			Do("tap Wi-Fi");
			Do("toggle Enable");
			Do("type \"Network (SSID)\" home");
			Do("type Password secret123");
			Assert.Contains("[alert] Connectivity error", Do("tap Continue"));
			string shown = Do("answer OK");
			Assert.Contains("=== Wi-Fi ===", shown);
			Assert.Contains("Step 3 of 5", shown);
			Assert.Contains("[button] Continue\n", shown);
		}

		[Theory]
		[InlineData("Yes", "=== HomePage ===", false)]
		[InlineData("No", "=== Configure network ===", true)]
		public void BackOnStep_AsksToCancel(string answer, string page, bool connected)
		{
			OpenFromLabel();
			// The board is read from the private "device" field of the top page by reflection, to
			// check afterwards whether it is still connected.
			ConnectCoreDevice device = OnMainThread(() => (ConnectCoreDevice)typeof(BluetoothContentPage)
				.GetField("device", BindingFlags.Instance | BindingFlags.NonPublic)
				.GetValue(Application.Current.MainPage.Navigation.NavigationStack.Last()));
			Assert.Contains("[alert] Cancel getting started", Do("back"));
			Assert.Contains(page, Do("answer " + answer));
			// Cancelling with Yes disconnects the board and returns home; No keeps it connected on
			// the step.
			Assert.Equal(connected, device.IsConnected);
		}

		[Fact]
		public void OutOfTheFlow_SectionTitlesInsteadOfNavigator()
		{
			Connect(BOARD_8MN, PASSWORD_8MN);
			// Each page is opened outside the flow, checked for its section title and for no step
			// counter, then left with back.
			foreach (var (button, title) in new[] { ("Configure network", "Network interfaces"), ("Provision device", "Create/select account"),
				("Set Bluetooth password", "New Bluetooth password") })
			{
				string shown = Do("tap " + button);
				Assert.Contains(title, shown);
				Assert.DoesNotContain(" of 5", shown);
				Do("back");
			}
		}

		/// <summary>
		/// Opens the device page of the label in the guided flow, as the scan does, and connects.
		/// </summary>
		private string OpenFromLabel()
		{
			// The device page is pushed with the parsed label and true, as the scan does, so the
			// flow starts at step 2.
			OnMainThread(() => Application.Current.MainPage.Navigation.PushAsync(new DevicePage(QRData.FromString(LABEL_8MN), true)));
			string shown = WaitFor("[popup] PasswordPage");
			Assert.Contains("Step 2 of 5", shown);
			Do("type Password " + PASSWORD_8MN);
			shown = Do("tap Connect");
			Assert.Contains("Step 3 of 5", shown);
			// In the flow, the network page shows the step counter instead of its section title.
			Assert.DoesNotContain("Network interfaces", shown);
			return shown;
		}

		void IDisposable.Dispose()
		{
			Dispose();
			BoardRegistry.Load();
		}
	}
}
