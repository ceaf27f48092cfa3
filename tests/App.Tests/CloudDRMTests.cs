/*
 * Tests DRMUtils.RegisterDevice against the shared server of CloudStandIn. Each test takes a fresh
 * device ID, made by MACUtils.MACToDeviceID from a new MAC, so registrations never clash across
 * tests. It then registers that ID once under an activated account and checks the DRMException
 * message of a second attempt.
 */
using ConnectCoreBLEConfigurator.Exceptions;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Utils;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// DRMUtils.RegisterDevice against the remote manager of the cloud stand-in.
	/// </summary>
	public class CloudDRMTests
	{
		/// <summary>
		/// The password is passed separately from the account, so a test can send a wrong one for a
		/// real user.
		/// </summary>
		private static DRMCredentials Credentials(AccountInformation account, string password)
		{
			return new DRMCredentials(new DRMServer(CloudStandIn.Server.Address, "Stand-in"), account.User, password);
		}

		[Fact]
		public void RegisterDeviceAddsItOnceToTheInventory()
		{
			AccountInformation account = CloudStandIn.ActiveAccount();
			string deviceID = MACUtils.MACToDeviceID(CloudStandIn.NewMac());

			DRMUtils.RegisterDevice(Credentials(account, account.Password), deviceID);

			DRMException e = Assert.Throws<DRMException>(() => DRMUtils.RegisterDevice(Credentials(account, account.Password), deviceID));
			Assert.Equal("Device already registered", e.Message);
		}

		[Theory]
		[InlineData(true, "Invalid account credentials.")]
		[InlineData(false, "Device already registered in another account")]
		public void RegisterDeviceIsRefused(bool wrongPassword, string expected)
		{
			AccountInformation owner = CloudStandIn.ActiveAccount();
			AccountInformation account = CloudStandIn.ActiveAccount();
			string deviceID = MACUtils.MACToDeviceID(CloudStandIn.NewMac());
			// Once owner holds the device, the second account fails on its password when it is
			// wrong, and on ownership when it is right.
			DRMUtils.RegisterDevice(Credentials(owner, owner.Password), deviceID);

			DRMException e = Assert.Throws<DRMException>(() => DRMUtils.RegisterDevice(
				Credentials(account, wrongPassword ? account.Password + "x" : account.Password), deviceID));
			Assert.Equal(expected, e.Message);
		}
	}
}
