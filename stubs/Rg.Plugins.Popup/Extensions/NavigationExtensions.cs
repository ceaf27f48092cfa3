// Stand-in for Rg.Plugins.Popup (not served): popup calls on a page's navigation (TokenPage imports
// this namespace).
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Extensions
{
	public static class NavigationExtensions
	{
		/// <summary>
		/// Shows a popup over the page.
		/// </summary>
		public static Task PushPopupAsync(this INavigation navigation, PopupPage page, bool animate = true)
		{
			return PopupNavigation.Instance.PushAsync(page, animate);
		}
	}
}
