// Stand-in for CardsView (PanCardView, not served): shows the selected item's view of its items;
// selecting another item shows that one and raises ItemAppeared. Panning flags are kept for the
// app; there is no finger here to pan.
using System.Collections;
using PanCardView.EventArgs;
using Xamarin.Forms;

namespace PanCardView
{
	public delegate void CardsViewItemAppearedHandler(CardsView view, ItemAppearedEventArgs args);

	/// <summary>
	/// Shows one of its items (views) at a time: the one at <see cref="SelectedIndex"/>.
	/// </summary>
	public class CardsView : ContentView
	{
		public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
			nameof(ItemsSource), typeof(IList), typeof(CardsView), null,
			propertyChanged: (b, o, n) => ((CardsView)b).ShowSelected());

		public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(
			nameof(SelectedIndex), typeof(int), typeof(CardsView), 0, BindingMode.TwoWay,
			propertyChanged: (b, o, n) => ((CardsView)b).ShowSelected());

		public static readonly BindableProperty IsPanInteractionEnabledProperty = BindableProperty.Create(
			nameof(IsPanInteractionEnabled), typeof(bool), typeof(CardsView), true);

		public static readonly BindableProperty IsPrevItemPanInteractionEnabledProperty = BindableProperty.Create(
			nameof(IsPrevItemPanInteractionEnabled), typeof(bool), typeof(CardsView), true);

		public static readonly BindableProperty IsNextItemPanInteractionEnabledProperty = BindableProperty.Create(
			nameof(IsNextItemPanInteractionEnabled), typeof(bool), typeof(CardsView), true);

		/// <summary>
		/// Raised when an item comes to the front.
		/// </summary>
		public event CardsViewItemAppearedHandler ItemAppeared;

		public IList ItemsSource
		{
			get { return (IList)GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}

		public int SelectedIndex
		{
			get { return (int)GetValue(SelectedIndexProperty); }
			set { SetValue(SelectedIndexProperty, value); }
		}

		public bool IsPanInteractionEnabled
		{
			get { return (bool)GetValue(IsPanInteractionEnabledProperty); }
			set { SetValue(IsPanInteractionEnabledProperty, value); }
		}

		public bool IsPrevItemPanInteractionEnabled
		{
			get { return (bool)GetValue(IsPrevItemPanInteractionEnabledProperty); }
			set { SetValue(IsPrevItemPanInteractionEnabledProperty, value); }
		}

		public bool IsNextItemPanInteractionEnabled
		{
			get { return (bool)GetValue(IsNextItemPanInteractionEnabledProperty); }
			set { SetValue(IsNextItemPanInteractionEnabledProperty, value); }
		}

		void ShowSelected()
		{
			var items = ItemsSource;
			int index = SelectedIndex;
			var view = items != null && index >= 0 && index < items.Count ? items[index] as View : null;
			if (Content == view)
				return;
			Content = view;
			if (view != null)
				ItemAppeared?.Invoke(this, new ItemAppearedEventArgs(index));
		}
	}

	/// <summary>
	/// Cards view laid out as a carousel.
	/// </summary>
	public class CarouselView : CardsView
	{
	}
}
