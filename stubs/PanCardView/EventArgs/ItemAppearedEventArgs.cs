// Stand-in for CardsView (PanCardView, not served): which item came to the front.
namespace PanCardView.EventArgs
{
	public class ItemAppearedEventArgs : System.EventArgs
	{
		public ItemAppearedEventArgs(int index, object item)
		{
			Index = index;
			Item = item;
		}

		public int Index { get; }

		public object Item { get; }
	}
}
