using System;
using System.Threading.Tasks;
using ConnectCoreBLEConfigurator.Models;
using Xamarin.Forms;
using XBeeLibrary.Core.Exceptions;

namespace ConnectCoreBLEConfigurator.Pages
{
    /// <summary>
    /// Base page of the pages that work with a connected ConnectCore device.
    /// </summary>
    public class BluetoothContentPage : CustomContentPage
    {
        private const string TASK_DISCONNECT = "Disconnecting device...";
        private const string ERROR_CLOSE_DEVICE = "Error closing device: {0}";

        protected ConnectCoreDevice device;

        public BluetoothContentPage() : this((ConnectCoreDevice)null)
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
        /// Closes the connection with the device and returns to the home page. Close errors are
        /// only logged, so the app returns home even when closing fails.
        /// </summary>
        public async void DisconnectDevice()
        {
            await Task.Run(() =>
            {
                ShowLoadingDialog(TASK_DISCONNECT);
                try
                {
                    device?.Close();
                }
                catch (XBeeException ex)
                {
                    Console.Out.WriteLine(string.Format(ERROR_CLOSE_DEVICE, ex.Message));
                }
                NavigateHome();
            });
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
