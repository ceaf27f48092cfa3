/*
 * Base for view models tied to one device. It holds the device for subclasses and offers a
 * DisconnectCommand that asks for confirmation. On confirmation it closes the device off the UI
 * thread and returns to the root page.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Pages;
using Xamarin.Forms;
using XBeeLibrary.Core.Exceptions;

namespace ConnectCoreBLEConfigurator.ViewModels
{
	public class DeviceViewModelBase : ViewModelBase
	{
		protected const string ERROR_CLOSE_DEVICE = "Error closing device: {0}";

		public ICommand DisconnectCommand
		{
			get;
			private set;
		}

		protected ConnectCoreDevice device;

		public DeviceViewModelBase(ConnectCoreDevice device)
		{
			this.device = device;
			this.DisconnectCommand = new Command(PromptDisconnect);
		}

		private async void PromptDisconnect()
		{
			if (device != null)
			{
				if (await DisplayQuestion(CustomContentPage.TITLE_DISCONNECT_DEVICE, CustomContentPage.QUESTION_DISCONNECT))
				{
					DisconnectDevice();
				}
			}
		}

		public async void DisconnectDevice()
		{
			if (device == null)
				return;

			// An XBeeException from Close is only logged, and navigation still happens; other
			// exceptions skip the navigation, since it sits after the finally block.
			await Task.Run(() =>
			{
				try
				{
					ShowLoadingDialog("Disconnecting device...");
					device.Close();
				}
				catch (XBeeException ex)
				{
					Console.Out.WriteLine(string.Format(ERROR_CLOSE_DEVICE, ex.Message));
				}
				finally
				{
					this.HideLoadingDialog();
				}

				Device.BeginInvokeOnMainThread(async () =>
				{
					await Application.Current.MainPage.Navigation.PopToRootAsync();
				});
			});
		}
	}
}
