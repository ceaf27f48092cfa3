/*
 * Exposes HomePage's button handlers as bindable commands; each command only calls the matching
 * page method, so all behaviour lives in the page.
 */
using System.Windows.Input;
using ConnectCoreBLEConfigurator.Pages;
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.ViewModels
{
	public class HomePageViewModel : ViewModelBase
	{
		public ICommand GetStartedCommand {
			get;
			private set;
		}
		public ICommand ConfigureCommand {
			get;
			private set;
		}
		public ICommand ScanQRCommand
		{
			get;
			private set;
		}
		public ICommand DiscoverCommand {
			get;
			private set;
		}
		public ICommand BackCommand {
			get;
			private set;
		}

		/// <summary>
		/// The commands are bound to this page instance's methods and are never replaced.
		/// </summary>
		public HomePageViewModel(HomePage homePage)
		{
			this.GetStartedCommand = new Command(homePage.GettingStartedButtonPressed);
			this.ConfigureCommand = new Command(homePage.ConfigureButtonPressed);
			this.ScanQRCommand = new Command(homePage.ScanQRButtonPressed);
			this.DiscoverCommand = new Command(homePage.DiscoverDevicesButtonPressed);
			this.BackCommand = new Command(homePage.BackButtonPressed);
		}
	}
}
