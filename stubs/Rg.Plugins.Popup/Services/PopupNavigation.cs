// Stand-in for Rg.Plugins.Popup (not served): the popup stack. A push shows the popup over the page
// (its parent is the application, it appears); a pop hides it (it disappears). The page under a
// popup gets no appearing or disappearing, as on a phone. The headless platform listens to the
// events to enable the popup while it is shown.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
	/// <summary>
	/// Event arguments naming the popup pushed or popped.
	/// </summary>
	public class PopupNavigationEventArgs : EventArgs
	{
		public PopupNavigationEventArgs(PopupPage page)
		{
			Page = page;
		}

		public PopupPage Page { get; }
	}

	/// <summary>
	/// The stack of popups shown over the current page, the last on top.
	/// </summary>
	public class PopupNavigation
	{
		public static PopupNavigation Instance { get; } = new PopupNavigation();

		readonly List<PopupPage> stack = new List<PopupPage>();

		/// <summary>
		/// Raised before a popup is shown.
		/// </summary>
		public event EventHandler<PopupNavigationEventArgs> Pushing;

		/// <summary>
		/// Raised once a popup is gone.
		/// </summary>
		public event EventHandler<PopupNavigationEventArgs> Popped;

		/// <summary>
		/// The popups shown, the top one last.
		/// </summary>
		public IReadOnlyList<PopupPage> PopupStack
		{
			get { lock (stack) return stack.ToArray(); }
		}

		public Task PushAsync(PopupPage page, bool animate = true)
		{
			return Device.InvokeOnMainThreadAsync(() =>
			{
				lock (stack)
				{
					if (stack.Contains(page))
						throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before to push it again");
				}
				Pushing?.Invoke(this, new PopupNavigationEventArgs(page));
				lock (stack)
					stack.Add(page);
				page.Parent = Application.Current;
				page.SendAppearing();
			});
		}

		public Task PopAsync(bool animate = true)
		{
			return Device.InvokeOnMainThreadAsync(() =>
			{
				PopupPage page;
				lock (stack)
				{
					if (stack.Count == 0)
						throw new IndexOutOfRangeException("No Page in PopupStack");
					page = stack[stack.Count - 1];
				}
				Remove(page);
			});
		}

		public Task PopAllAsync(bool animate = true)
		{
			return Device.InvokeOnMainThreadAsync(() =>
			{
				foreach (var page in PopupStack)
					Remove(page);
			});
		}

		void Remove(PopupPage page)
		{
			lock (stack)
			{
				if (!stack.Remove(page))
					return;
			}
			page.SendDisappearing();
			page.Parent = null;
			Popped?.Invoke(this, new PopupNavigationEventArgs(page));
		}
	}
}
