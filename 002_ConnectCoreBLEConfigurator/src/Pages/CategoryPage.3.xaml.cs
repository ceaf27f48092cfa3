using ConnectCoreBLEConfigurator.Utilities;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XBeeBLEDevice.Xamarin;

namespace ConnectCoreBLEConfigurator.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CategoryPage : BluetoothContentPage
    {
    }
}
