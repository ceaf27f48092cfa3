using System.Collections.Generic;
using System.Threading.Tasks;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Pages;
using Xamarin.Forms;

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
			// not observable, so the filled list replaces the empty one on the main thread and
			// bindings are told of it.
			Task.Run(() => {
				List<CategoryViewModel> categories = new List<CategoryViewModel>();
				foreach (ConfigurationCategory category in device.ConfigurationCategories)
					categories.Add(new CategoryViewModel(device, category,isGettingStarted));
				Device.BeginInvokeOnMainThread(() => {
					Categories = categories;
					RaisePropertyChangedEvent("Categories");
				});
			});
		}
		
	}
}
