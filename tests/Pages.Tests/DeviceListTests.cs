/*
 * Tests for the device list page of Bluetooth discovery, reading its view model on the main thread
 * beside the screen text. They cover rows updated in place while scanning, a board out of range
 * that is dimmed and does not open, and a refresh while stopped that scans again. They also cover
 * the rescan after coming back from a board, removing one or all stored passwords, and turning
 * Bluetooth off, which returns to the home page.
 */
using System;
using System.Linq;
using System.Threading;
using ConnectCoreBLEConfigurator.Models.Bluetooth;
using ConnectCoreBLEConfigurator.ViewModels;
using Xunit;

namespace Pages.Tests
{
	public class DeviceListTests : ScreenTest
	{
		private DeviceListPageViewModel OpenList()
		{
			Do("tap Configure device");
			Do("tap Discover device");
			WaitFor(BOARD_6UL);
			WaitFor(BOARD_8MN);
			// The binding context of the current page is the list's view model, and it is read on
			// the main thread.
			return OnMainThread(() => (DeviceListPageViewModel)screen.CurrentPage.BindingContext);
		}

		[Fact]
		public void List_FillsAndUpdatesInPlace_DimsBoardNotSeen_WhichDoesNotOpen()
		{
			var viewModel = OpenList();
			var first = OnMainThread(() => viewModel.Devices[0]);
			long seen = first.LastUpdated;

			Do("wait 2");
			Assert.Equal(2, OnMainThread(() => viewModel.Devices.Count));
			// The same object is still in the first row after two seconds and has a newer
			// LastUpdated, so rows are updated in place, not replaced.
			Assert.Same(first, OnMainThread(() => viewModel.Devices[0]));
			Assert.True(first.LastUpdated > seen);

			Environment.SetEnvironmentVariable("CONNECTCORE_BOARDS_OUT_OF_RANGE", BOARD_6UL);
			// Once a board is out of range, its row is shown dimmed, and exactly one row carries
			// the mark.
			string shown = WaitFor("(dimmed)", 30);
			Assert.Contains(BOARD_6UL, shown.Split('\n').Single(line => line.Contains("(dimmed)")));

			shown = Do("tap " + BOARD_6UL);
			// Tapping a dimmed board leaves the list showing and opens no password popup.
			Assert.Contains("=== Device List ===", shown);
			Assert.DoesNotContain("[popup]", shown);
		}

		[Fact]
		public void RefreshWhileStopped_ScansAgainAndRefillsTheList()
		{
			OpenList();
			// Stop ends the scan, and the button turns into Scan.
			Assert.Contains("[button] Scan", Do("tap Stop"));

			Do("refresh");
			string shown = WaitFor(BOARD_8MN);
			Assert.Contains("[button] Stop", shown);
			// The refresh starts a new scan, so the button reads Stop again and the refreshing
			// indicator has cleared.
			Assert.DoesNotContain("[refreshing]", shown);
		}

		[Fact]
		public void BackFromABoardWithinTheScanInterval_RescansOnceATick()
		{
			var viewModel = OpenList();
			Do("tap " + BOARD_6UL);
			Assert.Contains("=== Device List ===", Do("tap Cancel"));

			// Handlers may run on another thread, so the count of scan-status changes is raised
			// with Interlocked.
			int scansStarted = 0;
			viewModel.PropertyChanged += (sender, e) =>
			{
				if (e.PropertyName == nameof(viewModel.ScanStatus))
					Interlocked.Increment(ref scansStarted);
			};
			// In 10.5 seconds after coming back, the scan status changes exactly once.
			Do("wait 10.5");
			Assert.Equal(1, scansStarted);
		}

		[Fact]
		public void StoredPasswords_OneRemoved_ThenAllCleared_AndCancelGoesBack()
		{
			var viewModel = OpenList();
			// A hash of a password is stored on each device directly, and the list is copied on
			// the main thread first.
			foreach (var device in OnMainThread(() => viewModel.Devices.ToList()))
				device.SetStoredPassword(ConnectCoreBLEDevice.HashPassword("any")).Wait();
			// The refresh redraws the rows, so that each one shows the Remove password menu.
			Do("refresh");
			string shown = WaitFor("[menu] Remove password");
			WaitFor(BOARD_6UL);
			shown = WaitFor(BOARD_8MN);
			Assert.Equal(2, shown.Split('\n').Count(line => line.Contains("[menu] Remove password")));

			shown = Do("menu Remove password @ " + BOARD_8MN);
			Assert.Equal(1, shown.Split('\n').Count(line => line.Contains("[menu] Remove password")));
			// Removing one board's password clears the password stored for that board only.
			Assert.Null(OnMainThread(() => viewModel.Devices.First(d => d.Name == BOARD_8MN)).GetStoredPassword().Result);

			Do("menu Clear stored passwords");
			Do("answer Yes");
			// Clearing all, once confirmed, also clears the other board's password.
			Assert.Null(OnMainThread(() => viewModel.Devices.First(d => d.Name == BOARD_6UL)).GetStoredPassword().Result);

			shown = Do("tap " + BOARD_6UL);
			// With no stored password the board asks for one, and Cancel returns to the list.
			Assert.Contains("[popup] PasswordPage", shown);
			shown = Do("tap Cancel");
			Assert.Contains("=== Device List ===", shown);
			Assert.DoesNotContain("[popup]", shown);
		}

		[Fact]
		public void BluetoothOffWhileListing_ReturnsHomeWithAlert()
		{
			OpenList();

			// Switching the radio off while listing brings up an alert, and OK returns to the home
			// page.
			Environment.SetEnvironmentVariable("BLE_RADIO", "off");
			string shown = WaitFor("[alert] Bluetooth disabled");
			Assert.Contains("=== HomePage ===", Do("answer OK"));
		}
	}
}
