using ConnectCoreBLEConfigurator.ViewModels;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// The token rule of the token popup: only digits are kept, and six of them activate.
	/// </summary>
	public class CloudTokenTests
	{
		[Theory]
		[InlineData("123456", "123456", true)]
		[InlineData("12 34-56", "123456", true)]
		[InlineData("12345", "12345", false)]
		[InlineData("1234567", "123457", true)]
		[InlineData("abcdef", "", false)]
		public void OnlySixDigitsActivate(string typed, string token, bool canActivate)
		{
			TokenPageViewModel viewModel = new TokenPageViewModel { Token = typed };

			Assert.Equal(token, viewModel.Token);
			Assert.Equal(canActivate, viewModel.CanActivate);
		}
	}
}
