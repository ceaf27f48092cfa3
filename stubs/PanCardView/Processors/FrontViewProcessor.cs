// Stand-in for CardsView (PanCardView, not served): puts the selected item's view in front.
using Xamarin.Forms;

namespace PanCardView.Processors
{
	/// <summary>
	/// Places the view of the selected item as the cards view's content.
	/// </summary>
	public class FrontViewProcessor
	{
		/// <summary>
		/// Shows <paramref name="item"/> (a view, or null for none); false when it is already shown.
		/// </summary>
		public virtual bool Show(CardsView cardsView, object item)
		{
			var view = item as View;
			if (cardsView.Content == view)
				return false;
			cardsView.Content = view;
			return true;
		}
	}
}
