// Stand-in for CardsView (PanCardView, not served): which item came to the front.
namespace PanCardView.EventArgs
{
	public class ItemAppearedEventArgs : System.EventArgs
	{
		public ItemAppearedEventArgs(int index)
		{
			Index = index;
		}

		public int Index { get; }
	}
}
