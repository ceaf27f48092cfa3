using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XBeeBLEDevice.Xamarin;

namespace ConnectCoreBLEConfigurator.Pages
{
    public partial class CategoryPage : BluetoothContentPage
    {
    }
}
