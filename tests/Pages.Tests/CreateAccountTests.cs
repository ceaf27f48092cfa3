/*
 * Tests for creating a new cloud account from a connected board, against the test cloud server.
 * Each test fills every field with valid data, then changes one field, confirms or cancels, or
 * meets a user name that is already taken. The store of the server is read directly to check
 * whether the account exists and how the device stands.
 */
using CloudServices;
using Xunit;

namespace Pages.Tests
{
	/// <summary>
	/// Provision device → Create new account, against the cloud stand-in.
	/// </summary>
	public class CreateAccountTests : ScreenTest
	{
		/// <summary>
		/// Each test gets its own instance, so each test restarts the server and starts with an
		/// empty store; the store is kept so that accounts can be checked directly.
		/// </summary>
		private readonly CloudStore store = CloudTestServer.Restart().Store;

		/// <summary>
		/// Opens the new account page of a connected board and fills every field with a valid value.
		/// </summary>
		private string OpenAndFill()
		{
			Connect(BOARD_8MN, PASSWORD_8MN);
			Do("tap Provision device");
			Do("tap Create new account");
			Do("type \"User name\" carla");
			Do("type Password Secret-9x");
			Do("type \"Confirm password\" Secret-9x");
			Do("type Email carla@example.com");
			Do("type \"First name\" Carla");
			Do("type \"Last name\" Ruiz");
			Do("type Company Test");
			// The screen after the last field is returned, with every field valid.
			return Do("type Phone +34 600555666");
		}

		[Fact]
		public void NewAccountIsConfirmedActivatedAndProvisionsTheBoard()
		{
			// Line endings are normalised so that the button text ending in "\n" shows no
			// "(disabled)" suffix, which means the button is enabled.
			Assert.Contains("[button] Create account\n", OpenAndFill().Replace("\r", ""));
			// The confirmation shows the phone number without its space.
			Assert.Contains("phone number: +34600555666", Do("tap Create account"));
			Do("answer No");
			// Answering No cancels, so the lookup finds no account.
			Assert.Null(store.FindAccount("carla", "Secret-9x", false));

			Do("tap Create account");
			Do("answer Yes");
			Assert.Contains("=== Manage device ===", WaitFor("The device has successfully been provisioned in your account."));
			Assert.NotNull(store.FindAccount("carla", "Secret-9x", true));
			// The device is looked up by its MAC, and once the account is confirmed its status
			// reads "provisioned".
			Assert.Equal("provisioned", store.DeviceStatus("0004F32A105C").Text);
		}

		[Theory]
		[InlineData("\"User name\"", "", "Value cannot be empty")]
		[InlineData("\"User name\"", "carla!", "User must be between 1 and 64 characters")]
		[InlineData("Password", "secret", "Password must be between 8 and 64 characters")]
		[InlineData("\"Confirm password\"", "Secret-9", "Passwords do not match")]
		[InlineData("Email", "carla@", "Email format is not valid.")]
		[InlineData("Company", "", "Value cannot be empty")]
		[InlineData("Phone", "600", "Phone number is invalid.")]
		public void EachFieldShowsItsErrorAsTypedAndDisablesTheButton(string field, string value, string error)
		{
			// Before the one field is changed, the filled form shows none of the errors.
			Assert.DoesNotContain(error, OpenAndFill());
			string shown = Do("type " + field + " " + value);
			Assert.Contains(error, shown);
			Assert.Contains("[button] Create account (disabled)", shown);
		}

		[Fact]
		public void AUserNameInUseShowsTheCreateError()
		{
			// An account is created in the store first with the same user name, so the creation on
			// the server fails.
			store.CreateAccount(new Account { User = "carla", Password = "Other-123", Phone = "+34600999888", PendingMac = "00409D445566" });
			OpenAndFill();
			Do("tap Create account");
			Do("answer Yes");
			WaitFor("Could not create new account: User name already in use.");
		}
	}
}
