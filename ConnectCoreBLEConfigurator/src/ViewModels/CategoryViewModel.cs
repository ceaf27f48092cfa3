/*
 * Wraps one configuration category as a list item with its name, icon and an OpenCategory command.
 * The first open builds the category's page view model and page off the UI thread, under a loading
 * dialog. Every later open pushes that same page again, so edits and read values survive between
 * visits.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Pages;
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.ViewModels
{
	public class CategoryViewModel : DeviceViewModelBase
	{
		const string TASK_GENERATING_DATA = "Generating configuration page...";

		private ConfigurationCategory category;

		private CategoryPageViewModel categoryPageViewModel;
		private CategoryPage categoryPage;
		private bool isGettingStarted;
        
		public ICommand OpenCategory
		{
			get;
			private set;
		}

		public ConfigurationCategory Category
		{
			get
			{
				return this.category;
			}
		}

		public string CategoryName
		{
			get
			{
				return this.category.Name;
			}
		}
		public string CategoryIcon
		{
			get
			{
				return this.category.Icon;
			}
		}

		public CategoryViewModel(ConnectCoreDevice device, ConfigurationCategory category,bool isGettingStarted) : base(device)
		{
			this.category = category;
			this.isGettingStarted = isGettingStarted;
			this.OpenCategory = new Command(OpenCategoryCommand);
		}

		private async void OpenCategoryCommand()
		{
			if (Category == null)
			{
				return;
			}
			using(UserDialogs.Instance.Loading(TASK_GENERATING_DATA))
			{
				await Task.Run(() => {
					if(categoryPageViewModel == null)
                        categoryPageViewModel = new CategoryPageViewModel(device, category, isGettingStarted);
                    if (categoryPage == null)
                        categoryPage = new CategoryPage(device, categoryPageViewModel,isGettingStarted);
				});
				await Application.Current.MainPage.Navigation.PushAsync(categoryPage);
			}
			// InitSettings runs after every push, not only the first, and only once the loading
			// dialog has closed.
			if(categoryPage!=null)
				categoryPage.InitSettings();
		}
	}
}
