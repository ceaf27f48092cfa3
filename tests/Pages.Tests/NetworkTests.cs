/*
 * These tests cover the Ethernet settings of a board reached through Connect. The page reads
 * values from the board, switches the addressing mode, validates the IP entry and saves. A refresh
 * then confirms the board kept the change. Other tests check the alerts shown when the board is
 * out of range. Dispose runs the base cleanup and then reloads BoardRegistry before the next test.
 */
using System;
using ConnectCoreDevices;
using Xunit;

namespace Pages.Tests
{
	public class NetworkTests : ScreenTest, IDisposable
	{
		[Fact]
		public void Ethernet_ReadModeValidateSave_RefreshShowsBoardKeptIt()
		{
			string shown = OpenEthernet();
			Assert.Contains("[entry] MAC address: 00:04:F3:2A:10:5C", shown);
			Assert.Contains("[picker] Addressing mode: DHCP", shown);
			// In DHCP mode the IP field is hidden.
			Assert.DoesNotContain("IP address", shown);
			Assert.Contains("[button] Save (disabled)", shown);

			// Switching to Static shows the IP field, filled with the board's current address.
			Assert.Contains("[entry] IP address: 192.168.1.50", Do("pick \"Addressing mode\" Static"));
			shown = Do("type \"IP address\" 1.2.3");
			// The value 1.2.3 has 5 characters, which is under the minimum of 7, so Save stays
			// disabled.
			Assert.Contains("Value must be at least 7 characters long.", shown);
			Assert.Contains("[button] Save (disabled)", shown);

			Do("type \"IP address\" 192.168.1.77");
			// After a successful save Save is disabled again, because nothing now differs from the
			// board.
			Assert.Contains("[button] Save (disabled)", Do("tap Save"));
			// The switch back to DHCP is only local; Refresh then rereads Static and the saved
			// address from the board.
			Assert.DoesNotContain("IP address", Do("pick \"Addressing mode\" DHCP"));
			shown = Do("tap Refresh");
			Assert.Contains("[picker] Addressing mode: Static", shown);
			Assert.Contains("[entry] IP address: 192.168.1.77", shown);

			Do("type \"IP address\" 10.0.0.1");
			// The refresh command must show the saved address, not the unsaved 10.0.0.1.
			Assert.Contains("[entry] IP address: 192.168.1.77", Do("refresh"));
		}

		[Theory]
		[InlineData("tap Refresh", "[alert] Error reading settings")]
		[InlineData("tap Save", "[alert] Error saving settings")]
		public void BoardOutOfReach_ShowsReadOrSaveAlert(string command, string alert)
		{
			OpenEthernet();
			// Switching to Static creates an unsaved change, so Save is enabled for the save case.
			Do("pick \"Addressing mode\" Static");
			// The variable is set after the page has loaded, so only the following read or save
			// fails.
			Environment.SetEnvironmentVariable("CONNECTCORE_BOARDS_OUT_OF_RANGE", BOARD_8MN);
			Assert.Contains(alert, Do(command));
		}

		/// <summary>
		/// Connects to the 8M Nano and opens its Ethernet settings, read from the board.
		/// </summary>
		private string OpenEthernet()
		{
			Connect(BOARD_8MN, PASSWORD_8MN);
			Assert.Contains("[tap] Wi-Fi", Do("tap Configure network"));
			return Do("tap Ethernet");
		}

		void IDisposable.Dispose()
		{
			// The base Dispose first pops pages and clears the environment variables.
			Dispose();
			BoardRegistry.Load();
		}
	}
}
