/*
 * Checks that DRMServerConverter trims the default server's URL to its name and maps the name
 * back, while an unknown name converts back to null.
 */
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Utils.Converters;
using Xunit;

namespace App.Tests
{
	public class DRMServerConverterTests
	{
		[Fact]
		public void ConvertsBothWays()
		{
			var converter = new DRMServerConverter();
			string url = DRMServer.DEFAULT_SERVER.URL;

			string name = (string)converter.Convert(" " + url + " ", typeof(string), null, null);

			Assert.Equal(DRMServer.DEFAULT_SERVER.Name, name);
			Assert.Equal(url, converter.ConvertBack(name, typeof(string), null, null));
			Assert.Null(converter.ConvertBack("Unknown server", typeof(string), null, null));
		}
	}
}
