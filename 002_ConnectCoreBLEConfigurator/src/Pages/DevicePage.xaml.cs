using ConnectCoreBLEConfigurator.Controls;
using ConnectCoreBLEConfigurator.DEY;
using PanCardView.Processors;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ConnectCoreBLEConfigurator.Pages
{
    public partial class DevicePage : BluetoothContentPage
    {
    }
}
