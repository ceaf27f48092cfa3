// Stand-in for Acr.UserDialogs (not served): the loading dialog and toasts the app shows. There is no
// phone screen here, so what would be shown is kept as state (the loading text, the toasts) that the
// headless platform's console screen prints.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Acr.UserDialogs
{
	/// <summary>
	/// The dialogs the app shows: one loading dialog at a time and short-lived toasts.
	/// </summary>
	public class UserDialogs
	{
		public static UserDialogs Instance { get; } = new UserDialogs();

		readonly object sync = new object();
		readonly List<ShownToast> toasts = new List<ShownToast>();
		string loadingText;

		/// <summary>
		/// The text of the loading dialog being shown, or null when none is shown.
		/// </summary>
		public string LoadingText
		{
			get { lock (sync) return loadingText; }
		}

		/// <summary>
		/// Shows the loading dialog with the given text, replacing the text of one already shown.
		/// </summary>
		public void ShowLoading(string title = null)
		{
			lock (sync)
				loadingText = title ?? "";
		}

		public void HideLoading()
		{
			lock (sync)
				loadingText = null;
		}

		/// <summary>
		/// Shows the loading dialog until the returned object is disposed.
		/// </summary>
		public IDisposable Loading(string title = null)
		{
			ShowLoading(title);
			return new LoadingScope(this);
		}

		/// <summary>
		/// Shows a toast for its duration.
		/// </summary>
		public void Toast(ToastConfig config)
		{
			lock (sync)
				toasts.Add(new ShownToast(config.Message, DateTime.UtcNow + config.Duration));
		}

		/// <summary>
		/// The toasts still on screen at <paramref name="now"/>, plus those never taken before (so
		/// each toast is reported at least once); the ones taken are marked as reported.
		/// </summary>
		public IList<string> TakeToasts(DateTime now)
		{
			lock (sync)
			{
				toasts.RemoveAll(t => t.Reported && t.Until <= now);
				var shown = toasts.ToList();
				foreach (var t in shown)
					t.Reported = true;
				return shown.Select(t => t.Message).ToList();
			}
		}

		class ShownToast
		{
			public ShownToast(string message, DateTime until)
			{
				Message = message;
				Until = until;
			}

			public string Message { get; }
			public DateTime Until { get; }
			public bool Reported { get; set; }
		}

		class LoadingScope : IDisposable
		{
			UserDialogs owner;

			public LoadingScope(UserDialogs owner)
			{
				this.owner = owner;
			}

			public void Dispose()
			{
				owner?.HideLoading();
				owner = null;
			}
		}
	}
}
