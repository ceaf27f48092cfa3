/*
 * Drives the simulated boards through the app's own BluetoothManager and ConnectCoreDevice:
 * scanning, connecting with hashed passwords, reading board data, stored passwords, radio state
 * and label parsing. SimulatedBoards sets the advertisement interval and a per-process secure
 * storage folder in its static constructor. Every DevicesTests instance calls Reset, so each test
 * starts with the radio on and every board in reach. BoardsCollection puts these tests and
 * SettingsTests in one xUnit collection, so they run one after another over the shared boards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ConnectCoreBLEConfigurator.Exceptions;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Models.Bluetooth;
using ConnectCoreDevices;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.Exceptions;
using Xamarin.Essentials;
using XBeeLibrary.Core.Exceptions;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// Tests that use the simulated boards run one at a time: they share the boards and the radio.
	/// </summary>
	[CollectionDefinition(Name)]
	public class BoardsCollection
	{
		public const string Name = "Boards";
	}

	/// <summary>
	/// The simulated boards of stubs/ConnectCoreDevices/boards.json, found and connected through the
	/// app's own classes.
	/// </summary>
	internal static class SimulatedBoards
	{
		public const string DVK = "ccimx8mn-dvk";
		public const string DVK_PASSWORD = "dvkpass1";
		public const string SBC = "ccimx6ul-sbc";
		public const string SBC_PASSWORD = "sbcpass2";

		/// <summary>
		/// The GUID gives each test process its own storage folder.
		/// </summary>
		static SimulatedBoards()
		{
			Environment.SetEnvironmentVariable("BLE_ADVERTISEMENT_INTERVAL_MS", "50");
			Environment.SetEnvironmentVariable(SecureStorage.FOLDER_SETTING, Path.Combine(Path.GetTempPath(), "ccble-tests-" + Guid.NewGuid()));
		}

		/// <summary>
		/// Radio on, every board in reach and as the data file gives it.
		/// </summary>
		public static void Reset()
		{
			// Clearing both settings turns the radio back on and brings every board back in reach.
			// Load then restores the board data, including a Bluetooth password changed by an
			// earlier test.
			Environment.SetEnvironmentVariable("BLE_RADIO", null);
			Environment.SetEnvironmentVariable(BoardRegistry.OUT_OF_RANGE_SETTING, null);
			BoardRegistry.Load();
		}

		/// <summary>
		/// Scans until the board is heard.
		/// </summary>
		public static async Task<ConnectCoreDevice> Find(string name)
		{
			BluetoothManager manager = new BluetoothManager();
			// TrySetResult keeps only the first matching advertisement.
			// RunContinuationsAsynchronously keeps the awaiting code off the advertisement
			// callback.
			TaskCompletionSource<IDevice> heard = new TaskCompletionSource<IDevice>(TaskCreationOptions.RunContinuationsAsynchronously);
			manager.DeviceAdvertised += device =>
			{
				if (device.Name == name)
					heard.TrySetResult(device);
			};
			manager.StartScanning();
			// WaitAsync throws TimeoutException if the board is not heard within 10 seconds.
			IDevice found = await heard.Task.WaitAsync(TimeSpan.FromSeconds(10));
			manager.StopScanning();
			return new ConnectCoreDevice(found);
		}

		public static async Task<ConnectCoreDevice> Connect(string name, string password)
		{
			ConnectCoreDevice device = await Find(name);
			await device.Connect(ConnectCoreBLEDevice.HashPassword(password));
			return device;
		}
	}

	[Collection(BoardsCollection.Name)]
	public class DevicesTests
	{
		public DevicesTests()
		{
			SimulatedBoards.Reset();
		}

		[Fact]
		public async Task ScanFindsTheBoardsAndUpdatesTheSameEntry()
		{
			BluetoothManager manager = new BluetoothManager();
			List<ConnectCoreDevice> list = new List<ConnectCoreDevice>();
			Dictionary<string, long> firstSeen = new Dictionary<string, long>();
			int advertisements = 0;
			manager.DeviceAdvertised += device =>
			{
				// As the device list does: a new wrapper per advertisement, equal to the listed one.
				lock (list)
				{
					ConnectCoreDevice heard = new ConnectCoreDevice(device);
					// Contains and IndexOf rely on ConnectCoreDevice equality, so a new wrapper
					// for a board already listed finds that entry, and only its Rssi is copied.
					if (!list.Contains(heard))
					{
						list.Add(heard);
						firstSeen[heard.Name] = heard.LastUpdated;
					}
					else
						list[list.IndexOf(heard)].Rssi = heard.Rssi;
					advertisements++;
				}
			};

			manager.StartScanning();
			Assert.True(manager.IsScanning);
			// Waits at most 200 × 50 ms = 10 s, and stops earlier once 8 advertisements have
			// arrived.
			for (int i = 0; i < 200 && advertisements < 8; i++)
				await Task.Delay(50);
			manager.StopScanning();

			Assert.False(manager.IsScanning);
			Assert.Equal(new[] { SimulatedBoards.SBC, SimulatedBoards.DVK }, list.Select(d => d.Name).OrderBy(n => n));
			ConnectCoreDevice dvk = list.Single(d => d.Name == SimulatedBoards.DVK);
			Assert.Equal("00:04:F3:2A:10:5E", dvk.BLEMac);
			Assert.InRange(dvk.Rssi, -62, -54);
			// The listed wrapper only ever receives Rssi, so this passes only if that update moved
			// LastUpdated past the time recorded when the board was first listed.
			Assert.True(dvk.LastUpdated > firstSeen[SimulatedBoards.DVK]);
		}

		[Theory]
		[InlineData(SimulatedBoards.DVK_PASSWORD, true)]
		[InlineData(SimulatedBoards.SBC_PASSWORD, false)]
		public async Task ConnectWithPassword(string password, bool accepted)
		{
			ConnectCoreDevice device = await SimulatedBoards.Find(SimulatedBoards.DVK);

			// The SBC password is sent to the DVK, so it must be refused.
			Task connect = device.Connect(ConnectCoreBLEDevice.HashPassword(password));

			if (accepted)
			{
				await connect;
				Assert.True(device.IsConnected);
				device.Close();
			}
			else
				await Assert.ThrowsAsync<BluetoothAuthenticationException>(() => connect);
			Assert.False(device.IsConnected);
		}

		[Fact]
		public async Task DeviceInformationIsReadFromTheBoard()
		{
			ConnectCoreDevice device = await SimulatedBoards.Connect(SimulatedBoards.SBC, SimulatedBoards.SBC_PASSWORD);

			Assert.Equal("ConnectCore 6UL", device.DeviceType.Name);
			DeviceInformation info = device.DeviceInformation;
			Assert.Equal(new[] { "00:04:F3:31:77:FE", "0x02", "CC6UL0067890", "2020.04-r5.3", "5.10.72-dey", "3.2-r3" },
				new[] { info.MACAddress, info.Variant, info.SerialNumber, info.UBootVersion, info.KernelVersion, info.DeyVersion });
			Assert.Equal(new[] { "Ethernet", "Wi-Fi" }, device.ConfigurationCategories.Select(c => c.Name));
			device.Close();
		}

		[Fact]
		public async Task StoredPasswordsAreKeptPerBoard()
		{
			ConnectCoreDevice dvk = await SimulatedBoards.Find(SimulatedBoards.DVK);
			ConnectCoreDevice sbc = await SimulatedBoards.Find(SimulatedBoards.SBC);

			await dvk.SetStoredPassword("dvk-hash");
			await sbc.SetStoredPassword("sbc-hash");
			Assert.Equal("dvk-hash", await dvk.GetStoredPassword());
			Assert.Equal("sbc-hash", await sbc.GetStoredPassword());

			await dvk.ClearStoredPassword();
			Assert.Null(await dvk.GetStoredPassword());
			Assert.Equal("sbc-hash", await sbc.GetStoredPassword());

			// RemoveAll drops the entries of every board at once.
			SecureStorage.RemoveAll();
			Assert.Null(await sbc.GetStoredPassword());
		}

		[Fact]
		public async Task ChangedPasswordIsAskedAfterTheServiceRestarts()
		{
			ConnectCoreDevice device = await SimulatedBoards.Connect(SimulatedBoards.DVK, SimulatedBoards.DVK_PASSWORD);

			Assert.True(await device.ChangeBluetoothPassword("NewPass77"));
			// Restarting the service drops the connection. The two connects below show that the
			// old password is refused and the new one accepted.
			Assert.True(await device.RestartBluetoothService());
			Assert.False(device.IsConnected);
			device.Close();

			await Assert.ThrowsAsync<BluetoothAuthenticationException>(() => SimulatedBoards.Connect(SimulatedBoards.DVK, SimulatedBoards.DVK_PASSWORD));
			ConnectCoreDevice again = await SimulatedBoards.Connect(SimulatedBoards.DVK, "NewPass77");
			Assert.True(again.IsConnected);
			again.Close();
		}

		[Fact]
		public async Task RadioOffIsReported()
		{
			ConnectCoreDevice device = await SimulatedBoards.Find(SimulatedBoards.DVK);
			BluetoothManager manager = new BluetoothManager();
			TaskCompletionSource<BluetoothState> changed = new TaskCompletionSource<BluetoothState>(TaskCreationOptions.RunContinuationsAsynchronously);
			manager.BluetoothStateChanged += state => changed.TrySetResult(state);
			Assert.True(await BluetoothManager.IsEnabled());

			// The setting must raise BluetoothStateChanged with Off within 5 seconds. The finally
			// block turns the radio back on even if an assertion fails.
			Environment.SetEnvironmentVariable("BLE_RADIO", "off");
			try
			{
				Assert.Equal(BluetoothState.Off, await changed.Task.WaitAsync(TimeSpan.FromSeconds(5)));
				Assert.False(await BluetoothManager.IsEnabled());
				// Not a refused password: the board cannot be reached at all.
				await Assert.ThrowsAsync<DeviceConnectionException>(() => device.Connect(ConnectCoreBLEDevice.HashPassword(SimulatedBoards.DVK_PASSWORD)));
			}
			finally
			{
				Environment.SetEnvironmentVariable("BLE_RADIO", null);
			}
		}

		[Theory]
		[InlineData("SN:CC8MN0012345;MAC:0004F32A105C", "00:04:F3:2A:10:5E")]
		[InlineData("MAC:00:04:F3:31:77:FE;SN:CC6UL0067890", "00:04:F3:31:78:00")]
		[InlineData("PN:CC-KIT;MAC:0004f32a105c", "00:04:F3:2A:10:5E")]
		public void LabelGivesTheBoardBluetoothMAC(string label, string bleMac)
		{
			// The Bluetooth MAC is the label's MAC plus two: 0004F32A105C gives …:10:5E, and
			// 00:04:F3:31:77:FE carries into 00:04:F3:31:78:00. Field order and letter case do not
			// matter.
			Assert.Equal(bleMac, QRData.FromString(label).BLEMac);
		}

		[Theory]
		[InlineData("")]
		[InlineData(null)]
		[InlineData("SN:CC8MN0012345")]
		[InlineData("MAC:0004F32A10")]
		[InlineData("MAC:0004F32A105Z")]
		[InlineData("https://example.com/product")]
		public void LabelIsRefused(string label)
		{
			Assert.Throws<QRParsingException>(() => QRData.FromString(label));
		}
	}
}
