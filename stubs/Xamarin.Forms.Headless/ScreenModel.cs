// Stand-in for the phone's screen: reads what the page on top shows (as its renderers would draw it) into
// lines, each with what a touch on it does. Hidden parts (IsVisible false, HeightRequest 0) and parts
// covered by a full-size opaque panel of an AbsoluteLayout are left out.
using System;
using System.Collections.Generic;
using System.Linq;
using Acr.UserDialogs;
using Rg.Plugins.Popup.Services;

namespace Xamarin.Forms.Headless
{
	/// <summary>
	/// One line of the screen and what acts on it.
	/// </summary>
	sealed class ScreenItem
	{
		public string Kind;
		public string Text;
		public int Depth;
		public List<string> Names = new List<string>();
		public Element Target;
		public Action Tap;
		public bool Enabled = true;
		public bool Dimmed;
		public int Layer;
		public string Row;

		public override string ToString()
		{
			string line = (new string(' ', 2 * Depth) + (Kind == null ? "" : "[" + Kind + "] ") + Text).TrimEnd();
			if (!Enabled)
				line += " (disabled)";
			if (Dimmed)
				line += " (dimmed)";
			return line;
		}
	}

	/// <summary>
	/// Builds the lines of the screen: the page, its open popups, alerts, loading and toasts.
	/// </summary>
	sealed class ScreenModel
	{
		public readonly List<ScreenItem> Items = new List<ScreenItem>();
		public readonly List<ListView> Lists = new List<ListView>();
		public int TopLayer;
		string lastLabel;
		int layer;

		/// <summary>
		/// Reads the screen; <paramref name="display"/> when it is printed, which also takes the toasts
		/// and main-thread errors since the last print.
		/// </summary>
		public ScreenModel(Page page, bool display)
		{
			if (page == null)
				return;
			Add(null, "=== " + (string.IsNullOrEmpty(page.Title) ? page.GetType().Name : page.Title) + " ===", 0, null);
			foreach (var ti in page.ToolbarItems.Concat((page.Parent as NavigationPage)?.ToolbarItems ?? new List<ToolbarItem>()))
			{
				string name = ti.Text ?? (ti.IconImageSource as FileImageSource)?.File ?? "item";
				var item = Add(ti.Order == ToolbarItemOrder.Secondary ? "menu" : "toolbar", name, 0, ti);
				item.Tap = ((IMenuItemController)ti).Activate;
				item.Enabled = ((IMenuItemController)ti).IsEnabled;
				item.Names.Add(name);
			}
			Walk(page, 0, 1);
			foreach (var popup in PopupNavigation.Instance.PopupStack)
			{
				layer++;
				lastLabel = null;
				Add("popup", string.IsNullOrEmpty(popup.Title) ? popup.GetType().Name : popup.Title, 0, popup);
				Walk(popup, 1, 1);
			}
			TopLayer = layer;
			foreach (var alert in HeadlessPlatform.Alerts)
			{
				Add("alert", alert.Title ?? "", 0, null);
				if (!string.IsNullOrEmpty(alert.Message))
					Add(null, alert.Message.Replace("\n", "\n    "), 1, null);
				Add(null, "(answer " + string.Join(" | ", alert.Buttons) + ")", 1, null);
			}
			string loading = UserDialogs.Instance.LoadingText;
			if (loading != null)
				Add("loading", loading, 0, null);
			if (!display)
				return;
			foreach (var toast in UserDialogs.Instance.TakeToasts(DateTime.UtcNow))
				Add("toast", toast, 0, null);
			foreach (var error in HeadlessPlatform.TakeErrors())
				Add("error", error.GetType().Name + ": " + error.Message, 0, null);
		}

		public override string ToString() => string.Join("\n", Items) + "\n";

		ScreenItem Add(string kind, string text, int depth, Element target)
		{
			var item = new ScreenItem { Kind = kind, Text = text, Depth = depth, Target = target, Layer = layer };
			Items.Add(item);
			return item;
		}

		static bool Shown(Element e) => !(e is VisualElement ve) || (ve.IsVisible && ve.HeightRequest != 0);

		static List<TapGestureRecognizer> Taps(Element e) =>
			(e as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().Where(t => t.NumberOfTapsRequired == 1).ToList() ?? new List<TapGestureRecognizer>();

		static IEnumerable<Element> Children(Element e)
		{
			var children = ((IElementController)e).LogicalChildren.Where(Shown).ToList();
			if (e is Grid grid)
			{
				// Rows or columns sized 0 collapse what lies in them.
				bool Zero(GridLength length) => length.IsAbsolute && length.Value == 0;
				bool Collapsed(Element c) =>
					Enumerable.Range(Grid.GetRow(c), Math.Max(1, Grid.GetRowSpan(c))).All(r => r < grid.RowDefinitions.Count && Zero(grid.RowDefinitions[r].Height))
					|| Enumerable.Range(Grid.GetColumn(c), Math.Max(1, Grid.GetColumnSpan(c))).All(k => k < grid.ColumnDefinitions.Count && Zero(grid.ColumnDefinitions[k].Width));
				return children.Where(c => !Collapsed(c)).OrderBy(c => Grid.GetRow(c)).ThenBy(c => Grid.GetColumn(c)).ToList();
			}
			if (e is AbsoluteLayout)
			{
				// A full-size opaque panel hides what lies under it.
				int cover = children.FindLastIndex(c => c is VisualElement v && v.BackgroundColor.A >= 1
					&& AbsoluteLayout.GetLayoutFlags(c) == AbsoluteLayoutFlags.All && AbsoluteLayout.GetLayoutBounds(c) == new Rectangle(0, 0, 1, 1));
				return children.Skip(Math.Max(cover, 0));
			}
			return children;
		}

		/// <summary>
		/// The texts of the labels under <paramref name="e"/>, and the least opacity any of them is drawn with.
		/// </summary>
		static void Texts(Element e, double opacity, List<string> texts, ref double least)
		{
			if (!Shown(e))
				return;
			opacity *= (e as VisualElement)?.Opacity ?? 1;
			string text = e is Label l ? l.Text : (e as Button)?.Text;
			if (!string.IsNullOrEmpty(text))
			{
				texts.Add(text);
				least = Math.Min(least, opacity);
			}
			foreach (var child in Children(e))
				Texts(child, opacity, texts, ref least);
		}

		static bool Interactive(Element e) =>
			Shown(e) && (e is Button || e is InputView || e is Picker || e is Switch || e is ListView || Taps(e).Count > 0
				|| Children(e).Any(Interactive));

		/// <summary>
		/// The names a field is known by: its placeholder or title, the label shown before it, and its
		/// x:Name (or that of the control holding it).
		/// </summary>
		List<string> FieldNames(Element e, string own)
		{
			var names = new List<string>();
			if (!string.IsNullOrEmpty(own))
				names.Add(own);
			if (lastLabel != null)
				names.Add(lastLabel);
			for (var p = e; p != null && !(p is Page); p = p.Parent)
			{
				if (!string.IsNullOrEmpty(p.StyleId))
					names.Add(p.StyleId);
			}
			if (names.Count == 0)
				names.Add("field");
			return names;
		}

		void Walk(Element e, int depth, double opacity)
		{
			if (!Shown(e))
				return;
			var ve = e as VisualElement;
			opacity *= ve?.Opacity ?? 1;
			ScreenItem item;
			var taps = Taps(e);
			switch (e)
			{
				case Label label:
					string text = label.Text;
					if (string.IsNullOrEmpty(text))
						return;
					item = Add(taps.Count > 0 ? "tap" : null, text.Replace("\n", "\n" + new string(' ', 2 * depth + 2)), depth, e);
					item.Names.Add(text);
					if (taps.Count > 0)
						item.Tap = () => taps.ForEach(t => t.SendTapped(label));
					item.Dimmed = opacity < 0.5;
					lastLabel = text;
					return;
				case Button button:
					item = Add("button", button.Text ?? "", depth, e);
					item.Names.Add(button.Text ?? "");
					item.Tap = ((IButtonController)button).SendClicked;
					item.Enabled = button.IsEnabled;
					return;
				case InputView input:
					var names = FieldNames(e, (input as Entry)?.Placeholder);
					string value = input.Text ?? "";
					if ((input as Entry)?.IsPassword == true)
						value = new string('*', value.Length);
					item = Add("entry", names[0] + ": " + value, depth, e);
					item.Names = names;
					item.Enabled = input.IsEnabled;
					return;
				case Picker picker:
					names = FieldNames(e, picker.Title);
					item = Add("picker", names[0] + ": " + (picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : "-")
						+ " (options: " + string.Join(" | ", picker.Items) + ")", depth, e);
					item.Names = names;
					item.Enabled = picker.IsEnabled;
					return;
				case Switch toggle:
					names = FieldNames(e, null);
					item = Add("switch", names[0] + ": " + (toggle.IsToggled ? "on" : "off"), depth, e);
					item.Names = names;
					item.Enabled = toggle.IsEnabled;
					return;
				case ActivityIndicator activity:
					if (activity.IsRunning)
						Add("busy", "", depth, e);
					return;
				case ListView list:
					WalkList(list, depth, opacity);
					return;
			}
			if (taps.Count > 0)
			{
				// A tappable group: one line of the texts it holds.
				var texts = new List<string>();
				double least = 1;
				Texts(e, 1, texts, ref least);
				item = Add("tap", string.Join(" | ", texts), depth, e);
				item.Names.AddRange(texts);
				item.Names.Add(item.Text);
				item.Tap = () => taps.ForEach(t => t.SendTapped((View)e));
				item.Enabled = ve?.IsEnabled ?? true;
				item.Dimmed = opacity * least < 0.5;
				return;
			}
			var children = Children(e).ToList();
			// A view of the app's or a library's own with nothing inside is named, e.g. a camera view.
			if (children.Count == 0 && e is View && e.GetType().Assembly != typeof(View).Assembly)
				Add(e.GetType().Name, "", depth, e);
			foreach (var child in children)
				Walk(child, depth, opacity);
		}

		void WalkList(ListView list, int depth, double opacity)
		{
			Lists.Add(list);
			if (list.IsRefreshing)
				Add("refreshing", "", depth, list);
			var templated = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
			for (int i = 0; i < templated.Count; i++)
				WalkRow(list, templated[i], i, depth, opacity);
		}

		void WalkRow(ListView list, Cell cell, int index, int depth, double opacity)
		{
			var controller = (IListViewController)list;
			var texts = new List<string>();
			double least = 1;
			View view = (cell as ViewCell)?.View;
			if (view != null && !Shown(view))
				return;
			lastLabel = null;
			if (view != null)
				Texts(view, 1, texts, ref least);
			bool interactive = view != null && Interactive(view);
			if (!interactive && texts.Count == 0)
				return;
			if (interactive)
				Walk(view, depth, opacity);
			else
			{
				var row = Add("row", string.Join(" | ", texts), depth, cell);
				row.Names.AddRange(texts);
				row.Names.Add(row.Text);
				row.Enabled = cell.IsEnabled;
				row.Dimmed = opacity * least < 0.5;
				row.Tap = () => controller.NotifyRowTapped(index, cell);
			}
			foreach (var action in cell.ContextActions)
			{
				var item = Add("menu", action.Text ?? "", depth + 1, action);
				item.Names.Add(action.Text ?? "");
				item.Tap = ((IMenuItemController)action).Activate;
				item.Enabled = ((IMenuItemController)action).IsEnabled;
				item.Row = string.Join(" | ", texts);
			}
		}
	}
}
