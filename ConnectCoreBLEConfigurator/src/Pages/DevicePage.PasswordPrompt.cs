/*
 * Asks the user for a device password through a popup and returns it hashed, as a task that
 * completes when the popup closes.
 */
using ConnectCoreBLEConfigurator.Controls;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Models.Bluetooth;
using Plugin.BLE.Abstractions.Exceptions;
using Rg.Plugins.Popup.Services;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static ConnectCoreBLEConfigurator.Controls.GettingStartedNavigator;
using static ConnectCoreBLEConfigurator.Models.Bluetooth.ConnectCoreBLEDevice;

namespace ConnectCoreBLEConfigurator.Pages
{
	public partial class DevicePage : BluetoothContentPage
	{
		private Task<string> AskForPassword(bool authFailed)
		{
			// The task is completed from the popup's Disappearing handler, so callers awaiting it
			// resume only after the popup is dismissed.
			TaskCompletionSource<string> tcs = new TaskCompletionSource<string>();
			Device.BeginInvokeOnMainThread(async () =>
			{
				PasswordPage passwordPage = new PasswordPage(authFailed);
				passwordPage.Appearing += (sender, e) =>
				{
					HideLoadingDialog();
				};
				passwordPage.Disappearing += (sender, e) =>
				{
					string password = passwordPage.Password;
					// A null password is returned unhashed, and storePassword keeps its earlier
					// value.
					if (password != null)
					{
						password = HashPassword(password);
						storePassword = passwordPage.StorePassword;
					}
					tcs.SetResult(password);
					ShowLoadingDialog(TASK_CONNECT);
				};
				await PopupNavigation.Instance.PushAsync(passwordPage);
			});
			return tcs.Task;
		}
	}
}
