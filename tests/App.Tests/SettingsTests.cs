/*
 * Checks the settings in a board's configuration categories: reading them over a connection,
 * visibility driven by dependencies, validity and change tracking during edits, writing back,
 * connectivity checks, failures, and template selection. Tests that connect share the boards with
 * DevicesTests through BoardsCollection, and the constructor's Reset restores radio, range and
 * board data before each test. ReadEthernet picks the eth0 category and reads it, and Setting then
 * finds a setting in it by label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ConnectCoreBLEConfigurator.Exceptions;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreDevices;
using Xamarin.Forms;
using Xunit;

namespace App.Tests
{
	[Collection(BoardsCollection.Name)]
	public class SettingsTests
	{
		public SettingsTests()
		{
			SimulatedBoards.Reset();
		}

		private static async Task<ConfigurationCategory> ReadEthernet(ConnectCoreDevice device)
		{
			// The cast throws if a category is not a NetworkInterface, and Single throws unless
			// exactly one category is eth0.
			ConfigurationCategory ethernet = device.ConfigurationCategories.Single(c => ((NetworkInterface)c).Interface == "eth0");
			await ethernet.ReadSettings();
			return ethernet;
		}

		private static AbstractSetting Setting(ConfigurationCategory category, string label)
		{
			return category.Settings.Single(s => s.Label == label);
		}

		[Fact]
		public async Task ReadFillsTheSettingsFromTheBoard()
		{
			ConnectCoreDevice device = await SimulatedBoards.Connect(SimulatedBoards.SBC, SimulatedBoards.SBC_PASSWORD);

			ConfigurationCategory ethernet = await ReadEthernet(device);

			Assert.Equal(new[] { "true", "00:04:F3:31:77:FE", "static", "192.168.2.20", "192.168.2.1" },
				new[] { "enable", "mac", "mode", "ip", "gateway" }.Select(l => Setting(ethernet, l).Value));
			Assert.True(Setting(ethernet, "ip").IsVisible);
			Assert.False(ethernet.AnySettingChanged);
			Assert.True(ethernet.AllSettingsAreValid);
			device.Close();
		}

		[Fact]
		public void DependencyShowsAndHidesItsDependants()
		{
			// Built directly from SettingsSchema without any connection, so only the defaults and
			// dependency rules apply; mode starts hidden.
			ConfigurationCategory ethernet = SettingsSchema.CreateCategories(null, new[] { "eth0" }).Single();
			AbstractSetting enable = Setting(ethernet, "enable");
			AbstractSetting mode = Setting(ethernet, "mode");
			AbstractSetting ip = Setting(ethernet, "ip");
			Assert.False(mode.IsVisible);

			enable.Value = "true";
			Assert.True(mode.IsVisible);
			Assert.False(ip.IsVisible);

			mode.Value = "static";
			Assert.True(ip.IsVisible);
			Assert.True(Setting(ethernet, "dns2").IsVisible);

			// The dependencies chain: ip needs mode set to static, and mode needs enable set to
			// true, so turning enable off hides both.
			enable.Value = "false";
			Assert.False(mode.IsVisible);
			Assert.False(ip.IsVisible);
		}

		[Fact]
		public async Task ValidityAndChangesFollowEdits()
		{
			ConnectCoreDevice device = await SimulatedBoards.Connect(SimulatedBoards.SBC, SimulatedBoards.SBC_PASSWORD);
			ConfigurationCategory ethernet = await ReadEthernet(device);
			AbstractSetting ip = Setting(ethernet, "ip");
			List<string> raised = new List<string>();
			ip.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

			// "1.2" has 3 characters, under the 7-character minimum, so ip becomes invalid and
			// differs from the value read. PropertyChanged must report IsValid.
			ip.Value = "1.2";
			Assert.False(ip.IsValid);
			Assert.Equal("Value must be at least 7 characters long.", ip.ValidationDescriptions);
			Assert.False(ethernet.AllSettingsAreValid);
			Assert.True(ethernet.AnySettingChanged);
			Assert.Contains("IsValid", raised);

			// A hidden setting does not keep the category from being saved.
			Setting(ethernet, "mode").Value = "dhcp";
			// With mode set to dhcp, ip is hidden and its invalid value no longer counts.
			Assert.True(ethernet.AllSettingsAreValid);

			Setting(ethernet, "mode").Value = "static";
			ip.Value = "192.168.2.20";
			Assert.True(ethernet.AllSettingsAreValid);
			// Restoring the values read makes the category unchanged again, so changes are
			// measured against the last read value, not by whether an edit happened.
			Assert.False(ethernet.AnySettingChanged);
			device.Close();
		}

		[Fact]
		public async Task WriteSendsOnlyTheChangedValues()
		{
			ConnectCoreDevice first = await SimulatedBoards.Connect(SimulatedBoards.DVK, SimulatedBoards.DVK_PASSWORD);
			// Two connections to one board, each read before either writes, so mine still holds
			// the old dns2 when it writes its gateway.
			ConnectCoreDevice second = await SimulatedBoards.Connect(SimulatedBoards.DVK, SimulatedBoards.DVK_PASSWORD);
			ConfigurationCategory mine = await ReadEthernet(first);
			ConfigurationCategory other = await ReadEthernet(second);

			Setting(other, "dns2").Value = "192.168.1.2";
			await other.WriteSettings();
			Setting(mine, "gateway").Value = "192.168.1.254";
			// If mine sent every value, its stale dns2 would replace the value written through
			// other.
			await mine.WriteSettings();
			Assert.False(mine.AnySettingChanged);

			await mine.ReadSettings();
			Assert.Equal("192.168.1.254", Setting(mine, "gateway").Value);
			// The value written through the other connection was not overwritten.
			Assert.Equal("192.168.1.2", Setting(mine, "dns2").Value);
			first.Close();
			second.Close();
		}

		[Theory]
		[InlineData(SimulatedBoards.DVK, SimulatedBoards.DVK_PASSWORD, "eth0", true)]
		[InlineData(SimulatedBoards.DVK, SimulatedBoards.DVK_PASSWORD, "wlan0", false)]
		[InlineData(SimulatedBoards.SBC, SimulatedBoards.SBC_PASSWORD, "eth0", false)]
		public async Task ConnectivityIsReportedByTheBoard(string board, string password, string iface, bool connected)
		{
			ConnectCoreDevice device = await SimulatedBoards.Connect(board, password);

			Assert.Equal(connected, await device.ValidateConnectivity(iface));
			device.Close();
		}

		[Fact]
		public async Task FailedExchangeIsACommunicationException()
		{
			ConnectCoreDevice device = await SimulatedBoards.Connect(SimulatedBoards.DVK, SimulatedBoards.DVK_PASSWORD);
			// First is not read here; its only read happens after the board goes out of reach.
			ConfigurationCategory ethernet = device.ConfigurationCategories.First();

			// The board answers with an error.
			await Assert.ThrowsAsync<CommunicationException>(() => device.ValidateConnectivity("eth9"));

			// The board goes out of reach.
			Environment.SetEnvironmentVariable(BoardRegistry.OUT_OF_RANGE_SETTING, SimulatedBoards.DVK);
			// Out of reach, a read throws CommunicationException, while ChangeBluetoothPassword
			// reports the failure by returning false.
			await Assert.ThrowsAsync<CommunicationException>(() => ethernet.ReadSettings());
			Assert.False(await device.ChangeBluetoothPassword("NewPass77"));
			device.Close();
		}

		[Fact]
		public void EachKindGetsItsTemplate()
		{
			Dictionary<string, DataTemplate> templates = new[] { "text", "password", "integer", "combo", "boolean", "none", "separator" }
				.ToDictionary(k => k, k => new DataTemplate(() => new ViewCell()));
			SettingContainerTemplateSelector selector = new SettingContainerTemplateSelector
			{
				TextTemplate = templates["text"],
				PasswordTemplate = templates["password"],
				IntegerTemplate = templates["integer"],
				ComboTemplate = templates["combo"],
				BooleanTemplate = templates["boolean"],
				NoControlTemplate = templates["none"],
				SeparatorTemplate = templates["separator"]
			};
			Dictionary<string, AbstractSetting> settings = new Dictionary<string, AbstractSetting>
			{
				{ "text", new TextSetting("ssid", "SSID") },
				{ "password", new PasswordSetting("psk", "Password") },
				{ "integer", new IntegerSetting("mtu", "MTU") },
				{ "combo", new ComboSetting("mode", "Mode", new Dictionary<string, string> { { "dhcp", "DHCP" } }) },
				{ "boolean", new BooleanSetting("enable", "Enable") },
				{ "none", new NoControlSetting("mac", "MAC") },
				{ "separator", new SeparatorSetting() }
			};

			// Assert.Same checks the exact instance, so each setting kind must map to its own
			// template property.
			foreach (KeyValuePair<string, AbstractSetting> setting in settings)
				Assert.Same(templates[setting.Key], selector.SelectTemplate(setting.Value, null));
		}
	}
}
