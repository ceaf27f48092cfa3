using System.ComponentModel;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.ViewModels
{
	/// <summary>
	/// Base class of the view models: notifies property changes and shows dialogs over the current
	/// page on the main thread, so it may be called from background tasks.
	/// </summary>
	public class ViewModelBase : INotifyPropertyChanged
	{
		private const string BUTTON_OK = "OK";
		private const string BUTTON_YES = "Yes";
		private const string BUTTON_NO = "No";

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChangedEvent(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Shows an alert; the returned task completes when the user closes it.
		/// </summary>
		public Task DisplayAlert(string title, string message)
		{
			TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
			Device.BeginInvokeOnMainThread(async () =>
			{
				await Application.Current.MainPage.DisplayAlert(title, message, BUTTON_OK);
				tcs.SetResult(true);
			});

			return tcs.Task;
		}

		/// <summary>
		/// Asks a Yes/No question; the returned task completes with the user's answer.
		/// </summary>
		public Task<bool> DisplayQuestion(string title, string message)
		{
			TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
			Device.BeginInvokeOnMainThread(async () =>
			{
				tcs.SetResult(await Application.Current.MainPage.DisplayAlert(title, message, BUTTON_YES, BUTTON_NO));
			});

			return tcs.Task;
		}

		public void ShowLoadingDialog(string text)
		{
			Device.BeginInvokeOnMainThread(() => UserDialogs.Instance.ShowLoading(text));
		}

		public void HideLoadingDialog()
		{
			Device.BeginInvokeOnMainThread(() => UserDialogs.Instance.HideLoading());
		}

		public void ReplaceLoadingDialog(string text)
		{
			Device.BeginInvokeOnMainThread(() =>
			{
				UserDialogs.Instance.HideLoading();
				UserDialogs.Instance.ShowLoading(text);
			});
		}
	}
}
