/*
 * Shows a network configuration screen for a connected device, used either inside the 'Getting
 * Started' flow or on its own. The flag picks the view model mode, which header is collapsed, and
 * what the custom back action does.
 */
using System;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.ViewModels;
using FontAwesome;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ConnectCoreBLEConfigurator.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ConfigureNetworkPage : BluetoothContentPage
	{
		public const string MESSSAGE_CANCEL_GETTING_STARTED = "Navigating back will cancel the 'Getting Started' process. Do you want to continue? ";
		public const string TITLE_CANCEL_GETTING_STARTED = "Cancel getting started";

		private readonly bool isGettingStarted;

		public ConfigureNetworkPage(ConnectCoreDevice device, bool isGettingStarted) : base (device)
		{
			this.InitializeComponent();
			this.isGettingStarted = isGettingStarted;

			BindingContext = new ConfigurationPageViewModel(device, isGettingStarted);

			// Setting a height of zero collapses the header that doesn't apply to the current
			// mode.
			if(!isGettingStarted)
            {
				GettingStartedNavigator.HeightRequest = 0;
            }
			else
			{
				SectionTitle.HeightRequest = 0;
			}

			CheckBackButtonOverride();
		}

		/// <summary>
        /// Check if it is necessary to override the back button to ask if the user wants to cancel the 'Getting Started' process.
        /// </summary>
		private void CheckBackButtonOverride()
		{
			// When the override is disabled, no custom action is installed and the default back
			// behaviour stays.
			if (EnableBackButtonOverride)
			{
				CustomBackButtonAction = async delegate
				{
					if (isGettingStarted)
					{
						// Declining leaves the user on the page. Accepting disconnects the device
						// instead of simply navigating back.
						if (await DisplayAlert(TITLE_CANCEL_GETTING_STARTED, MESSSAGE_CANCEL_GETTING_STARTED, BUTTON_YES, BUTTON_NO))
							DisconnectDevice();
					}
					else
						NavigateBack();
				};
			}
		}
	}
}
