// Stand-in for Xamarin.Essentials (served, but its netstandard assembly throws
// NotImplementedInReferenceAssemblyException on every platform call): the app's runtime
// permissions. Each is granted unless the setting PERMISSIONS_DENIED (comma separated names, e.g.
// "camera") lists it; asking again does not change the user's answer.
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
	public enum PermissionStatus
	{
		Unknown,
		Denied,
		Disabled,
		Granted,
		Restricted
	}

	public static class Permissions
	{
		/// <summary>
		/// Setting (environment variable): comma separated names of the permissions the user denies.
		/// </summary>
		public const string DENIED_SETTING = "PERMISSIONS_DENIED";

		public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new()
		{
			return new TPermission().CheckStatusAsync();
		}

		public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
		{
			return new TPermission().RequestAsync();
		}

		/// <summary>
		/// Whether the user denies the named permission, as the setting says (the dependency services
		/// stand-in asks it too).
		/// </summary>
		public static bool IsDenied(string name)
		{
			string denied = Environment.GetEnvironmentVariable(DENIED_SETTING);
			return !string.IsNullOrEmpty(denied) &&
				denied.Split(',').Any(p => p.Trim().Equals(name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// A permission, named after its class.
		/// </summary>
		public abstract class BasePermission
		{
			public virtual Task<PermissionStatus> CheckStatusAsync()
			{
				return Task.FromResult(IsDenied(GetType().Name) ? PermissionStatus.Denied : PermissionStatus.Granted);
			}

			public virtual Task<PermissionStatus> RequestAsync()
			{
				return CheckStatusAsync();
			}
		}

		public class Camera : BasePermission
		{
		}
	}
}
