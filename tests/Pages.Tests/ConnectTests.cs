/*
 * One end-to-end test of connecting to a board from the discovered list. A wrong password keeps
 * the password popup open with an error, and the right one, with Store password on, opens the
 * device details. The test then copies a value to the clipboard, disconnects, and reconnects
 * without a prompt, which shows the password was stored. On the device page, back asks for the
 * same disconnect confirmation, and answering No stays on the page.
 */
using Xamarin.Essentials;
using Xunit;

namespace Pages.Tests
{
	public class ConnectTests : ScreenTest
	{
		[Fact]
		public void WrongThenRightPassword_Stored_DetailsCopied_Disconnect_ThenStoredPasswordConnects()
		{
			Do("tap Configure device");
			Do("tap Discover device");
			WaitFor(BOARD_8MN);

			string shown = Do("tap " + BOARD_8MN);
			Assert.Contains("[popup] PasswordPage", shown);
			// The first prompt shows no error, since no password has been tried yet.
			Assert.DoesNotContain("not correct", shown);
			Do("type Password wrong");
			shown = Do("tap Connect");
			Assert.Contains("[popup] PasswordPage", shown);
			Assert.Contains("The password is not correct", shown);

			Do("type Password " + PASSWORD_8MN);
			// Store password is switched on here, and a later step depends on it to connect
			// without a prompt.
			Do("toggle Store password");
			shown = Do("tap Connect");
			Assert.DoesNotContain("[popup]", shown);
			// Each value from the board's details has to appear on the page that opens.
			foreach (string value in new[] { "ConnectCore 8M Nano", "0x01", "CC8MN0012345", "2022.04-r2.1", "5.15.71-dey", "4.0-r4" })
				Assert.Contains(value, shown);

			// Tapping a value copies it, and the clipboard is read back to check its text.
			Assert.Contains("[toast] 5.15.71-dey copied to clipboard", Do("tap 5.15.71-dey"));
			Assert.Equal("5.15.71-dey", Clipboard.GetTextAsync().Result);

			Assert.Contains("[alert] Disconenct device", Do("menu Disconnect"));
			Assert.Contains("=== HomePage ===", Do("answer Yes"));

			Do("tap Discover device");
			// The Remove password menu shows that the password was stored before the board is
			// tapped again.
			WaitFor("[menu] Remove password");
			shown = Do("tap " + BOARD_8MN);
			Assert.DoesNotContain("[popup]", shown);
			Assert.Contains("CC8MN0012345", shown);

			// Back on the device page asks for the same confirmation as the Disconnect menu, and
			// No keeps the page open.
			Assert.Contains("[alert] Disconenct device", Do("back"));
			Assert.Contains("=== Manage device ===", Do("answer No"));
		}
	}
}
