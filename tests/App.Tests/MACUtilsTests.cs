/*
 * Pins down MACUtils. BeautifyMAC left-pads short input with zeros, keeps the last 12 hex digits
 * of longer input and returns "-" unchanged. CalculateBluetoothMAC adds two with carry, so
 * 0004F3FFFFFF gives 00:04:F4:00:00:01. MACToDeviceID puts FFFF between the first three bytes and
 * the last three.
 */
using ConnectCoreBLEConfigurator.Utils;
using Xunit;

namespace App.Tests
{
	public class MACUtilsTests
	{
		[Theory]
		[InlineData("0004F3112233", "00:04:F3:11:22:33")]
		[InlineData("ABC", "00:00:00:00:0A:BC")]
		[InlineData("FF0004F3112233", "00:04:F3:11:22:33")]
		[InlineData("00:04:F3:11:22:33", "00:04:F3:11:22:33")]
		[InlineData("-", "-")]
		public void BeautifyMAC(string mac, string expected)
		{
			Assert.Equal(expected, MACUtils.BeautifyMAC(mac));
		}

		[Theory]
		[InlineData("00:04:F3:11:22:33", "00:04:F3:11:22:35")]
		[InlineData("00:04:F3:00:00:FE", "00:04:F3:00:01:00")]
		[InlineData("0004F3FFFFFF", "00:04:F4:00:00:01")]
		public void CalculateBluetoothMACAddsTwoWithCarry(string mac, string expected)
		{
			Assert.Equal(expected, MACUtils.CalculateBluetoothMAC(mac));
		}

		[Theory]
		[InlineData("00:04:F3:11:22:33")]
		[InlineData("0004F3112233")]
		public void MACToDeviceID(string mac)
		{
			Assert.Equal("00000000-00000000-0004F3FF-FF112233", MACUtils.MACToDeviceID(mac));
		}
	}
}
