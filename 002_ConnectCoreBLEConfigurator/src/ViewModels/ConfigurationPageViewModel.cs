using System.Collections.Generic;
using System.Threading.Tasks;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Pages;

namespace ConnectCoreBLEConfigurator.ViewModels
{
	/// <summary>
	/// Builds one CategoryViewModel per device configuration category.
	/// </summary>
	class ConfigurationPageViewModel : DeviceViewModelBase
	{
		public List<CategoryViewModel> Categories { get; set; } = new List<CategoryViewModel>();

		public ConfigurationPageViewModel(ConnectCoreDevice device, bool isGettingStarted) : base(device)
        {
			// The list is filled on a background thread after the constructor returns. The list is
			// not observable, so bindings read before it is filled will not see the additions.
			Task.Run(() => {
				foreach (ConfigurationCategory category in device.ConfigurationCategories)
					Categories.Add(new CategoryViewModel(device, category,isGettingStarted));
			});
		}
		
	}
}
