/*
 * Declares one asynchronous request whose task completes with a boolean result.
 */
using System.Threading.Tasks;

namespace ConnectCoreBLEConfigurator.Services
{
    public interface IBluetoothPermissionsDependencyService
    {
        Task<bool> RequestBluetoothPermissionsAsync();
    }
}
