// Stand-in for Acr.UserDialogs (not served): the loading dialog and toasts the app shows. There is no
// phone screen here, so what would be shown is kept as state (the loading text, the toasts) that the
// headless platform's console screen prints; Changed tells it something new is shown.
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
		/// Raised whenever the loading dialog or the toasts change.
		/// </summary>
		public event EventHandler Changed;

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
			Changed?.Invoke(this, EventArgs.Empty);
		}

		public void HideLoading()
		{
			lock (sync)
			{
				if (loadingText == null)
					return;
				loadingText = null;
			}
			Changed?.Invoke(this, EventArgs.Empty);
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
		public IDisposable Toast(ToastConfig config)
		{
			var toast = new ShownToast(config.Message, DateTime.UtcNow + config.Duration);
			lock (sync)
				toasts.Add(toast);
			Changed?.Invoke(this, EventArgs.Empty);
			return new ToastScope(this, toast);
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

		/// <summary>
		/// The time the next toast on screen goes away, if any.
		/// </summary>
		public DateTime? NextToastEnd
		{
			get { lock (sync) return toasts.Count == 0 ? (DateTime?)null : toasts.Min(t => t.Until); }
		}

		class ShownToast
		{
			public ShownToast(string message, DateTime until)
			{
				Message = message;
				Until = until;
			}

			public string Message { get; }
			public DateTime Until { get; set; }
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

		class ToastScope : IDisposable
		{
			readonly UserDialogs owner;
			readonly ShownToast toast;

			public ToastScope(UserDialogs owner, ShownToast toast)
			{
				this.owner = owner;
				this.toast = toast;
			}

			public void Dispose()
			{
				lock (owner.sync)
					toast.Until = DateTime.MinValue;
				owner.Changed?.Invoke(owner, EventArgs.Empty);
			}
		}
	}
}
