// Stand-in for the Android head's dependency services (platform code this machine lacks): the
// location service and the location and Bluetooth ("nearby devices") permissions. Location is on
// unless the setting LOCATION_SERVICES is "off"; a permission is granted unless the setting
// PERMISSIONS_DENIED (comma separated names) lists "location" or "bluetooth".
using System;
using System.Threading.Tasks;
using ConnectCoreBLEConfigurator.Services;
using Xamarin.Essentials;

namespace DependencyServices
{
	/// <summary>
	/// The phone's location service.
	/// </summary>
	public class GPSDependencyService : IGPSDependencyService
	{
		public const string LOCATION_SETTING = "LOCATION_SERVICES";

		public bool IsGPSEnabled()
		{
			return !"off".Equals(Environment.GetEnvironmentVariable(LOCATION_SETTING)?.Trim(), StringComparison.OrdinalIgnoreCase);
		}
	}

	/// <summary>
	/// The user's answer to the location permission request.
	/// </summary>
	public class LocationPermissionsDependencyService : ILocationPermissionsDependencyService
	{
		public Task<bool> RequestLocationPermissionsAsync()
		{
			return Task.FromResult(!Permissions.IsDenied("location"));
		}
	}

	/// <summary>
	/// The user's answer to the Bluetooth (nearby devices) permission request.
	/// </summary>
	public class BluetoothPermissionsDependencyService : IBluetoothPermissionsDependencyService
	{
		public Task<bool> RequestBluetoothPermissionsAsync()
		{
			return Task.FromResult(!Permissions.IsDenied("bluetooth"));
		}
	}
}
