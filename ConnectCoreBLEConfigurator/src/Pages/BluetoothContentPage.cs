using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.ViewModels;
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.Pages
{
    /// <summary>
    /// Base page of the pages that work with a connected ConnectCore device.
    /// </summary>
    public class BluetoothContentPage : CustomContentPage
    {
        protected ConnectCoreDevice device;

        public BluetoothContentPage() : this(null)
        {
        }

        public BluetoothContentPage(ConnectCoreDevice device)
        {
            this.device = device;
        }

        /// <summary>
        /// A page opened from another device page works with that page's device.
        /// </summary>
        protected BluetoothContentPage(ContentPage parentPage, object viewModel) : this((parentPage as BluetoothContentPage)?.device)
        {
            BindingContext = viewModel;
        }

        /// <summary>
        /// Closes the connection with the device and returns to the home page, as the device view
        /// models do.
        /// </summary>
        public void DisconnectDevice()
        {
            new DeviceViewModelBase(device).DisconnectDevice();
        }

        /// <summary>
        /// After a reboot the device's Bluetooth connection is gone: the page closes it and returns
        /// home.
        /// </summary>
        public virtual void RebootDevice()
        {
            DisconnectDevice();
        }
    }
}
