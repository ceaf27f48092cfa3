using XBeeLibrary.Core;
using ConnectCoreBLEConfigurator.Models;
using Rg.Plugins.Popup.Services;
using ConnectCoreBLEConfigurator.Utils;
using Xamarin.Essentials;
using ConnectCoreBLEConfigurator.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ConnectCoreBLEConfigurator.Pages
{
	public partial class CategoryPage : BluetoothContentPage
	{
	}
}
