/*
 * Tests for the page that changes a board's Bluetooth password, driven through the text commands
 * of ScreenTest and checked against the screen text that each command returns. One test changes
 * the password, reconnects with the stored copy, then removes that copy and shows that the board
 * now takes only the new password. Other tests cover empty or mismatched input and a board that
 * goes out of range. These tests change a board's password, so disposal reloads BoardRegistry
 * after the base cleanup.
 */
using System;
using ConnectCoreDevices;
using Xunit;

namespace Pages.Tests
{
	public class BluetoothPasswordTests : ScreenTest, IDisposable
	{
		private const string NEW_PASSWORD = "newpass9";

		[Fact]
		public void MatchingPasswords_ChangedStoredDisconnected_NextConnectionTakesNewOne()
		{
			OpenPage();
			Do("type Password " + NEW_PASSWORD);
			Do("type \"Confirm password\" " + NEW_PASSWORD);
			// A successful change returns to the home page with its confirmation, and Close
			// dismisses it.
			string shown = Do("tap Change password");
			Assert.Contains("=== HomePage ===", shown);
			Assert.Contains("Password changed!", shown);
			Do("tap Close");

			// The stored new password connects without asking.
			Do("tap Discover device");
			WaitFor(BOARD_8MN);
			shown = Do("tap " + BOARD_8MN);
			// No popup appears, so the stored password was used without asking, and the serial
			// number shows that the device page opened.
			Assert.DoesNotContain("[popup]", shown);
			Assert.Contains("CC8MN0012345", shown);

			// Without it, the board refuses the old password and takes the new one.
			Do("menu Disconnect");
			// This answers the confirmation that Disconnect asks for.
			Do("answer Yes");
			Do("tap Discover device");
			// The Remove password menu appears only once a stored password is listed, so waiting
			// for it shows that the list has loaded.
			WaitFor("[menu] Remove password");
			// With the stored password gone, tapping the board asks for one, which shows what the
			// board itself accepts.
			Do("menu Remove password @ " + BOARD_8MN);
			Do("tap " + BOARD_8MN);
			Do("type Password " + PASSWORD_8MN);
			// The old password is refused, which shows that the change reached the board and not
			// only the stored copy.
			Assert.Contains("The password is not correct", Do("tap Connect"));
			Do("type Password " + NEW_PASSWORD);
			Assert.Contains("CC8MN0012345", Do("tap Connect"));
		}

		[Theory]
		[InlineData("", "x", "Value cannot be empty")]
		[InlineData("abc", "abd", "Passwords do not match")]
		public void EmptyOrMismatched_ShowErrorAndKeepButtonDisabled(string password, string confirm, string error)
		{
			OpenPage();
			Do("type Password x");
			// A value is typed first, so that typing the test value is a change even when that
			// value is empty.
			Do("type Password " + password);
			string shown = Do("type \"Confirm password\" " + confirm);
			Assert.Contains(error, shown);
			Assert.Contains("[button] Change password (disabled)", shown);
		}

		[Fact]
		public void BoardOutOfReach_ShowsSetPasswordError()
		{
			OpenPage();
			Do("type Password " + NEW_PASSWORD);
			Do("type \"Confirm password\" " + NEW_PASSWORD);
			// The board is put out of range after the page has opened, so only the write of the
			// password fails.
			Environment.SetEnvironmentVariable("CONNECTCORE_BOARDS_OUT_OF_RANGE", BOARD_8MN);
			Assert.Contains("[alert] Set password error", Do("tap Change password"));
		}

		private void OpenPage()
		{
			Connect(BOARD_8MN, PASSWORD_8MN);
			// The button starts disabled, because both fields are still empty.
			Assert.Contains("[button] Change password (disabled)", Do("tap Set Bluetooth password"));
		}

		void IDisposable.Dispose()
		{
			Dispose();
			BoardRegistry.Load();
		}
	}
}
