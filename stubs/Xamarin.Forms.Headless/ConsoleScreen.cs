// Stand-in for the phone's screen and touch: shows the app (its main page, appearing/disappearing as pages
// are pushed and popped, as a platform's renderers do), prints the page on top after each command and reads
// one command a line: tap, type, pick, toggle, menu, answer, back, refresh, wait, show, quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Acr.UserDialogs;
using Rg.Plugins.Popup.Services;

namespace Xamarin.Forms.Headless
{
	/// <summary>
	/// A command the screen cannot carry out (nothing of that name on screen, disabled, an alert waiting...).
	/// </summary>
	public sealed class ScreenCommandException : Exception
	{
		public ScreenCommandException(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// The phone's screen for one app: shows it and runs the commands a user types.
	/// </summary>
	public sealed class ConsoleScreen
	{
		readonly HashSet<NavigationPage> hooked = new HashSet<NavigationPage>();
		readonly HashSet<Page> enabled = new HashSet<Page>();
		Page shown;
		int operationsBefore;
		volatile bool quit;

		/// <summary>
		/// Shows <paramref name="app"/> (create it on the main thread, with <see cref="HeadlessPlatform.Invoke{T}"/>):
		/// makes it the current application, starts it and shows its main page.
		/// </summary>
		public ConsoleScreen(Application app)
		{
			HeadlessPlatform.Init();
			Application = app;
			Current = this;
			HeadlessPlatform.Invoke(() =>
			{
				// What an earlier screen left open goes away with it.
				HeadlessPlatform.ClearAlerts();
				PopupNavigation.Instance.PopAllAsync(false);
				UserDialogs.Instance.HideLoading();
				// Twice: the first marks the toasts shown, the second drops them.
				UserDialogs.Instance.TakeToasts(DateTime.MaxValue);
				UserDialogs.Instance.TakeToasts(DateTime.MaxValue);
				HeadlessPlatform.TakeErrors();
				operationsBefore = HeadlessPlatform.Dispatcher.PendingOperations;
				Application.SetCurrentApplication(app);
				app.PropertyChanged += (sender, e) =>
				{
					if (e.PropertyName == nameof(Application.MainPage))
						Update();
				};
				app.SendStart();
				Update();
			});
			WaitIdle();
		}

		/// <summary>
		/// The screen shown last.
		/// </summary>
		public static ConsoleScreen Current { get; private set; }

		public Application Application { get; }

		/// <summary>
		/// How long the main thread must have nothing to do before the screen counts as settled
		/// (HEADLESS_IDLE_MS, default 200).
		/// </summary>
		public TimeSpan QuietPeriod { get; set; } = TimeSpan.FromMilliseconds(Setting("HEADLESS_IDLE_MS", 200));

		/// <summary>
		/// Timers due within this time after a command are waited for.
		/// </summary>
		static readonly TimeSpan TimerHorizon = TimeSpan.FromSeconds(1);

		/// <summary>
		/// The longest wait for a loading dialog to go away (HEADLESS_BUSY_SECONDS, default 30).
		/// </summary>
		public TimeSpan BusyTimeout { get; set; } = TimeSpan.FromSeconds(Setting("HEADLESS_BUSY_SECONDS", 30));

		/// <summary>
		/// The page on top (under any popups).
		/// </summary>
		public Page CurrentPage => HeadlessPlatform.Invoke(() =>
		{
			Update();
			return shown;
		});

		static double Setting(string name, double fallback) =>
			double.TryParse(Environment.GetEnvironmentVariable(name), NumberStyles.Float, CultureInfo.InvariantCulture, out double value) ? value : fallback;

		internal void Quit() => quit = true;

		/// <summary>
		/// Waits until the app has settled: main thread quiet, timers due soon run, no loading dialog shown
		/// and no UI handler (async void) still running unless an alert or popup waits for the user, and the
		/// screen holding still (drawing it makes list cells, whose handlers may change it; this last wait
		/// is short). Returns false when it gave up.
		/// </summary>
		public bool WaitIdle()
		{
			var dispatcher = HeadlessPlatform.Dispatcher;
			bool settled = dispatcher.WaitIdle(QuietPeriod, TimerHorizon, BusyTimeout,
				() => (UserDialogs.Instance.LoadingText != null || dispatcher.PendingOperations > operationsBefore)
					&& HeadlessPlatform.Alerts.Count == 0 && PopupNavigation.Instance.PopupStack.Count == 0);
			var until = DateTime.UtcNow + TimeSpan.FromSeconds(2);
			string drawn = Draw();
			while (DateTime.UtcNow < until)
			{
				dispatcher.WaitIdle(QuietPeriod, TimeSpan.Zero, until - DateTime.UtcNow);
				string again = Draw();
				if (again == drawn)
					break;
				drawn = again;
			}
			return settled;
		}

		string Draw() => HeadlessPlatform.Invoke(() =>
		{
			Update();
			return new ScreenModel(shown, false).ToString();
		});

		/// <summary>
		/// The screen as printed: the page on top, open popups, alerts, loading text and toasts.
		/// </summary>
		public string Render() => HeadlessPlatform.Invoke(() =>
		{
			Update();
			return new ScreenModel(shown, true).ToString();
		});

		/// <summary>
		/// Runs one command (as typed), waits for the app to settle and returns the screen. Throws
		/// <see cref="ScreenCommandException"/> when the command cannot be carried out.
		/// </summary>
		public string Execute(string command)
		{
			string line = command.Trim();
			int space = line.IndexOf(' ');
			string verb = (space < 0 ? line : line.Substring(0, space)).ToLowerInvariant();
			string arg = space < 0 ? "" : line.Substring(space + 1).Trim();
			switch (verb)
			{
				case "show":
					break;
				case "quit":
					Quit();
					return "";
				case "wait":
					if (!double.TryParse(arg.Length == 0 ? "1" : arg, NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds))
						throw new ScreenCommandException("wait takes a number of seconds");
					Thread.Sleep(TimeSpan.FromSeconds(seconds));
					break;
				default:
					HeadlessPlatform.Invoke(() => Act(verb, arg));
					break;
			}
			WaitIdle();
			return Render();
		}

		/// <summary>
		/// Reads commands a line at a time from <paramref name="input"/> until its end or quit, printing
		/// the screen to <paramref name="output"/> at the start and after each command.
		/// </summary>
		public void Run(TextReader input, TextWriter output)
		{
			output.Write(Render());
			output.Flush();
			string line;
			while (!quit && (line = input.ReadLine()) != null)
			{
				line = line.Trim();
				if (line.Length == 0 || line.StartsWith("#"))
					continue;
				output.WriteLine("> " + line);
				try
				{
					output.Write(Execute(line));
				}
				catch (ScreenCommandException e)
				{
					output.WriteLine("! " + e.Message);
				}
				catch (Exception e)
				{
					output.WriteLine("! " + e);
				}
				output.Flush();
			}
		}

		/// <summary>
		/// Brings the shown page in line with the navigation: the page that leaves disappears, the one on
		/// top is enabled and appears, pages no longer in any stack are disabled.
		/// </summary>
		void Update()
		{
			var main = Application.MainPage;
			if (main == null)
				return;
			var top = main.Navigation.ModalStack.LastOrDefault() ?? main;
			while (true)
			{
				if (top is NavigationPage nav && hooked.Add(nav))
				{
					nav.Pushed += (sender, e) => Update();
					nav.Popped += (sender, e) => Update();
					nav.PoppedToRoot += (sender, e) => Update();
					// As on a phone, the navigation's views are changed on the main thread only.
					var controller = (INavigationPageController)nav;
					controller.PushRequested += OnMainThreadOnly;
					controller.PopRequested += OnMainThreadOnly;
					controller.PopToRootRequested += OnMainThreadOnly;
					controller.InsertPageBeforeRequested += OnMainThreadOnly;
					controller.RemovePageRequested += OnMainThreadOnly;
				}
				var inner = (top as IPageContainer<Page>)?.CurrentPage;
				if (inner == null || inner == top)
					break;
				top = inner;
			}
			if (top != shown)
			{
				var old = shown;
				shown = top;
				old?.SendDisappearing();
				Enable(main);
				Enable(top);
				main.SendAppearing();
				top.SendAppearing();
			}
			var live = new HashSet<Page>(top.Navigation.NavigationStack.Concat(main.Navigation.ModalStack).Concat(new[] { main, top }));
			foreach (var page in enabled.Where(p => !live.Contains(p)).ToList())
			{
				page.IsPlatformEnabled = false;
				enabled.Remove(page);
			}
		}

		static void OnMainThreadOnly(object sender, Internals.NavigationRequestedEventArgs e)
		{
			if (!HeadlessPlatform.Dispatcher.IsMainThread)
				throw new InvalidOperationException("Only the original thread that created a view hierarchy can touch its views.");
		}

		void Enable(Page page)
		{
			page.IsPlatformEnabled = true;
			enabled.Add(page);
		}

		static bool Same(string a, string b) => string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);

		/// <summary>
		/// Whether <paramref name="text"/> stands in <paramref name="name"/> from the start of a word.
		/// </summary>
		static bool Holds(string name, string text)
		{
			text = text.Trim();
			for (int i = name.IndexOf(text, StringComparison.OrdinalIgnoreCase); i >= 0 && text.Length > 0;
				i = name.IndexOf(text, i + 1, StringComparison.OrdinalIgnoreCase))
			{
				if (i == 0 || !char.IsLetterOrDigit(name[i - 1]))
					return true;
			}
			return false;
		}

		/// <summary>
		/// The first item one of whose names is <paramref name="name"/>, else the first with a name holding
		/// it from the start of a word.
		/// </summary>
		static ScreenItem Find(IEnumerable<ScreenItem> items, string name, string what)
		{
			var list = items.ToList();
			var item = list.FirstOrDefault(i => i.Names.Any(n => Same(n, name)))
				?? list.FirstOrDefault(i => i.Names.Any(n => Holds(n, name)));
			if (item == null)
				throw new ScreenCommandException("no " + what + " '" + name + "' on screen");
			if (!item.Enabled)
				throw new ScreenCommandException("'" + name + "' is disabled");
			return item;
		}

		/// <summary>
		/// Splits "field rest" into the field (the longest name that starts the text, or a quoted one) and the rest.
		/// </summary>
		static (ScreenItem, string) FindField(IEnumerable<ScreenItem> items, string arg, string what)
		{
			var list = items.ToList();
			if (arg.StartsWith("\""))
			{
				int end = arg.IndexOf('"', 1);
				if (end < 0)
					throw new ScreenCommandException("missing closing quote");
				return (Find(list, arg.Substring(1, end - 1), what), arg.Substring(end + 1).Trim());
			}
			var match = list.SelectMany(i => i.Names.Select(n => (Item: i, Name: n.Trim())))
				.Where(m => m.Name.Length > 0 && arg.StartsWith(m.Name, StringComparison.OrdinalIgnoreCase)
					&& (arg.Length == m.Name.Length || arg[m.Name.Length] == ' '))
				.OrderByDescending(m => m.Name.Length).FirstOrDefault();
			if (match.Item == null)
				throw new ScreenCommandException("no " + what + " named at the start of '" + arg + "'");
			if (!match.Item.Enabled)
				throw new ScreenCommandException("'" + match.Name + "' is disabled");
			return (match.Item, arg.Substring(match.Name.Length).Trim());
		}

		void Act(string verb, string arg)
		{
			Update();
			var alerts = HeadlessPlatform.Alerts;
			if (verb == "back")
			{
				Back(alerts);
				return;
			}
			if (verb == "answer")
			{
				var alert = alerts.LastOrDefault() ?? throw new ScreenCommandException("no alert to answer");
				string button = alert.Buttons.FirstOrDefault(b => Same(b, arg))
					?? throw new ScreenCommandException("the alert has no '" + arg + "': answer " + string.Join(" | ", alert.Buttons));
				HeadlessPlatform.Answer(alert, button);
				return;
			}
			if (alerts.Count > 0)
				throw new ScreenCommandException("an alert is waiting: answer " + string.Join(" | ", alerts.Last().Buttons));
			var model = new ScreenModel(shown, false);
			var items = model.Items.Where(i => i.Layer == model.TopLayer).ToList();
			switch (verb)
			{
				case "tap":
					Find(items.Where(i => i.Tap != null && i.Row == null), arg, "item to tap").Tap();
					break;
				case "menu":
					int at = arg.IndexOf(" @ ", StringComparison.Ordinal);
					string row = at < 0 ? null : arg.Substring(at + 3).Trim();
					Find(items.Where(i => i.Kind == "menu" && (row == null || Holds(i.Row ?? "", row))),
						at < 0 ? arg : arg.Substring(0, at), "menu item").Tap();
					break;
				case "type":
					var (entry, text) = FindField(items.Where(i => i.Target is InputView), arg, "field");
					((InputView)entry.Target).Text = text;
					break;
				case "pick":
					var (field, option) = FindField(items.Where(i => i.Target is Picker), arg, "picker");
					var picker = (Picker)field.Target;
					int index = picker.Items.ToList().FindIndex(o => Same(o, option));
					if (index < 0)
						index = picker.Items.ToList().FindIndex(o => Holds(o, option));
					if (index < 0)
						throw new ScreenCommandException("no option '" + option + "': " + string.Join(" | ", picker.Items));
					picker.SelectedIndex = index;
					break;
				case "toggle":
					var toggle = (Switch)Find(items.Where(i => i.Target is Switch), arg, "switch").Target;
					toggle.IsToggled = !toggle.IsToggled;
					break;
				case "refresh":
					var list = model.Lists.FirstOrDefault(l => ((IListViewController)l).RefreshAllowed && l.IsPullToRefreshEnabled)
						?? throw new ScreenCommandException("no list to pull down");
					((IListViewController)list).SendRefreshing();
					break;
				default:
					throw new ScreenCommandException("unknown command '" + verb + "' (tap, type, pick, toggle, menu, answer, back, refresh, wait, show, quit)");
			}
		}

		/// <summary>
		/// The back key, as the Android head handles it: an alert is dismissed, else the top popup closes
		/// (unless it handles the key), else the page's CustomBackButtonAction runs where
		/// EnableBackButtonOverride is set, else the navigation pops.
		/// </summary>
		void Back(IReadOnlyList<PendingAlert> alerts)
		{
			if (alerts.Count > 0)
			{
				HeadlessPlatform.Answer(alerts.Last(), null);
				return;
			}
			var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
			if (popup != null)
			{
				if (!popup.SendBackButtonPressed())
					PopupNavigation.Instance.PopAsync();
				return;
			}
			var type = shown?.GetType();
			if (type?.GetProperty("EnableBackButtonOverride")?.GetValue(shown) is true)
			{
				(type.GetProperty("CustomBackButtonAction")?.GetValue(shown) as Action)?.Invoke();
				return;
			}
			var main = Application.MainPage;
			if (!(main.Navigation.ModalStack.LastOrDefault() ?? main).SendBackButtonPressed())
				throw new ScreenCommandException("this is the first page: back would leave the app");
		}
	}
}
