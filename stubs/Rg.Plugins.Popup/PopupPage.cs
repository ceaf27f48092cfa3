// Stand-in for Rg.Plugins.Popup (not served): the page shown as a popup over the current page.
using Rg.Plugins.Popup.Animations;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
	/// <summary>
	/// A page pushed on <see cref="Services.PopupNavigation"/>'s stack and shown over the page.
	/// </summary>
	public class PopupPage : ContentPage
	{
		/// <summary>
		/// How the popup comes in and goes out; kept, as no screen here animates.
		/// </summary>
		public ScaleAnimation Animation { get; set; }

		/// <summary>
		/// Called on a tap outside the popup; true closes it.
		/// </summary>
		protected virtual bool OnBackgroundClicked()
		{
			return true;
		}

		/// <summary>
		/// The back button closes a popup unless it handles the press itself.
		/// </summary>
		protected override bool OnBackButtonPressed()
		{
			return false;
		}
	}
}
