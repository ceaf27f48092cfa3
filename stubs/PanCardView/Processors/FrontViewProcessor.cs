// Stand-in for CardsView (PanCardView, not served): the namespace DevicePage imports; the cards view
// puts the selected item's view in front itself.
namespace PanCardView.Processors
{
	public class FrontViewProcessor
	{
	}
}
