using XBeeLibrary.Core;
using ConnectCoreBLEConfigurator.Models.Interfaces;
using ConnectCoreBLEConfigurator.Models;
using Rg.Plugins.Popup.Services;
using ConnectCoreBLEConfigurator.Utils;
using Xamarin.Essentials;
using ConnectCoreBLEConfigurator.Views.Popups;
using ConnectCoreBLEConfigurator.Services.Interfaces;
using ConnectCoreBLEConfigurator.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ConnectCoreBLEConfigurator.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CategoryPage : BluetoothContentPage
	{
	}
}
