// Stand-in for the phone platform under Xamarin.Forms (what Forms.Init and the activity set up on a phone):
// the platform services on one main-thread dispatcher, the device information, the system resources, and
// the alert and action-sheet requests pages send, kept until the console screen answers them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Headless
{
	/// <summary>
	/// An alert or action sheet a page shows, waiting for one of its buttons.
	/// </summary>
	public sealed class PendingAlert
	{
		internal PendingAlert(AlertArguments alert)
		{
			Title = alert.Title;
			Message = alert.Message;
			Buttons = new[] { alert.Accept, alert.Cancel }.Where(b => b != null).ToList();
			answer = button => alert.SetResult(button != null && button == alert.Accept);
		}

		internal PendingAlert(ActionSheetArguments sheet)
		{
			Title = sheet.Title;
			Buttons = new[] { sheet.Destruction }.Concat(sheet.Buttons ?? new string[0]).Concat(new[] { sheet.Cancel })
				.Where(b => b != null).ToList();
			answer = button => sheet.SetResult(button ?? sheet.Cancel);
		}

		readonly Action<string> answer;

		public string Title { get; }

		public string Message { get; }

		public IReadOnlyList<string> Buttons { get; }

		/// <summary>
		/// Closes the alert with <paramref name="button"/>; null dismisses it (the back key).
		/// </summary>
		internal void Answer(string button) => answer(button);
	}

	/// <summary>
	/// Sets up and holds the headless platform.
	/// </summary>
	public static class HeadlessPlatform
	{
		static readonly object sync = new object();
		static readonly List<PendingAlert> alerts = new List<PendingAlert>();
		static readonly List<Exception> errors = new List<Exception>();

		public static MainThreadDispatcher Dispatcher { get; private set; }

		/// <summary>
		/// Alerts and action sheets shown and not answered, the newest last.
		/// </summary>
		public static IReadOnlyList<PendingAlert> Alerts
		{
			get { lock (sync) return alerts.ToList(); }
		}

		/// <summary>
		/// Sets the platform up once: the main thread, Device.PlatformServices, Device.Info, the system
		/// resources in DependencyService, and the alert messages.
		/// </summary>
		public static void Init()
		{
			lock (sync)
			{
				if (Dispatcher != null)
					return;
				Dispatcher = new MainThreadDispatcher();
				Device.PlatformServices = new PlatformServices(Dispatcher);
				Device.Info = new PhoneInfo();
				Device.SetIdiom(TargetIdiom.Phone);
				DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
				// Loaded before DependencyService first looks, as on a phone, so that it finds the XAML
				// loader's resource loader (style sheets need it).
				Assembly.Load(typeof(Xaml.Extensions).Assembly.GetName());
				Dispatcher.UnhandledException += e =>
				{
					Console.Error.WriteLine("Unhandled exception on the main thread: " + e);
					lock (sync)
						errors.Add(e);
				};
				// Popups are drawn while on the stack.
				PopupNavigation.Instance.Pushing += (sender, e) => e.Page.IsPlatformEnabled = true;
				PopupNavigation.Instance.Popped += (sender, e) => e.Page.IsPlatformEnabled = false;
				MessagingCenter.Subscribe<Page, AlertArguments>(typeof(HeadlessPlatform), Page.AlertSignalName,
					(page, args) => Show(new PendingAlert(args)));
				MessagingCenter.Subscribe<Page, ActionSheetArguments>(typeof(HeadlessPlatform), Page.ActionSheetSignalName,
					(page, args) => Show(new PendingAlert(args)));
			}
		}

		/// <summary>
		/// Runs <paramref name="func"/> on the main thread and returns its result, e.g. to create the app.
		/// </summary>
		public static T Invoke<T>(Func<T> func) => Dispatcher.Invoke(func);

		public static void Invoke(Action action) => Dispatcher.Invoke(action);

		static void Show(PendingAlert alert)
		{
			lock (sync)
				alerts.Add(alert);
		}

		/// <summary>
		/// Answers the newest alert with <paramref name="button"/> (null dismisses it).
		/// </summary>
		internal static void Answer(PendingAlert alert, string button)
		{
			lock (sync)
				alerts.Remove(alert);
			alert.Answer(button);
		}

		/// <summary>
		/// The exceptions main-thread work left unhandled since the last call (on a phone each would end the app).
		/// </summary>
		public static IList<Exception> TakeErrors()
		{
			lock (sync)
			{
				var taken = errors.ToList();
				errors.Clear();
				return taken;
			}
		}

		internal static void ClearAlerts()
		{
			lock (sync)
				alerts.Clear();
		}

		sealed class PlatformServices : IPlatformServices
		{
			readonly MainThreadDispatcher dispatcher;

			public PlatformServices(MainThreadDispatcher dispatcher)
			{
				this.dispatcher = dispatcher;
			}

			public bool IsInvokeRequired => !dispatcher.IsMainThread;

			public OSAppTheme RequestedTheme => OSAppTheme.Light;

			public string RuntimePlatform => Device.Android;

			public void BeginInvokeOnMainThread(Action action) => dispatcher.Post(action);

			public void StartTimer(TimeSpan interval, Func<bool> callback) => dispatcher.StartTimer(interval, callback);

			public Ticker CreateTicker() => new MainThreadTicker(dispatcher);

			public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

			public string GetHash(string input) => GetMD5Hash(input);

			public string GetMD5Hash(string input)
			{
				using (var md5 = MD5.Create())
					return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
			}

			// Android's sizes for the named font sizes.
			public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
			{
				switch (size)
				{
					case NamedSize.Micro: return 10;
					case NamedSize.Small: return 14;
					case NamedSize.Medium: return 17;
					case NamedSize.Large: return 22;
					case NamedSize.Body: return 16;
					case NamedSize.Caption: return 12;
					case NamedSize.Header: return 96;
					case NamedSize.Title: return 24;
					case NamedSize.Subtitle: return 16;
					default: return 14;
				}
			}

			public Color GetNamedColor(string name) => Color.Default;

			public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

			public IIsolatedStorageFile GetUserStoreForApplication() => new FolderStorage();

			public void OpenUriAction(Uri uri) => Console.WriteLine("[open] " + uri);

			public void QuitApplication() => ConsoleScreen.Current?.Quit();

			// A rough size for a view with no layout of its own: a line of text, or a control's height.
			public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
			{
				string text = (view as Label)?.Text ?? (view as Button)?.Text ?? (view as Entry)?.Text ?? "";
				return new SizeRequest(new Size(Math.Min(8 * Math.Max(text.Length, 4), widthConstraint), 40));
			}
		}

		/// <summary>
		/// Drives animations: while enabled, signals every 16 ms on the main thread.
		/// </summary>
		sealed class MainThreadTicker : Ticker
		{
			readonly MainThreadDispatcher dispatcher;
			readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
			Timer timer;

			public MainThreadTicker(MainThreadDispatcher dispatcher)
			{
				this.dispatcher = dispatcher;
			}

			protected override void EnableTimer()
			{
				timer = new Timer(_ => dispatcher.Post(() => SendSignals(clock.ElapsedMilliseconds)), null, 16, 16);
			}

			protected override void DisableTimer()
			{
				timer?.Dispose();
				timer = null;
			}
		}

		sealed class PhoneInfo : DeviceInfo
		{
			public override Size PixelScreenSize => new Size(1080, 1920);

			public override Size ScaledScreenSize => new Size(411, 731);

			public override double ScalingFactor => 2.625;
		}

		/// <summary>
		/// The phone's own styles: none beyond Forms' defaults.
		/// </summary>
		sealed class SystemResourcesProvider : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources() => new ResourceDictionary();
		}

		/// <summary>
		/// The app's private storage: a folder under the temp folder.
		/// </summary>
		sealed class FolderStorage : IIsolatedStorageFile
		{
			static readonly string root = Path.Combine(Path.GetTempPath(), "xamarin-forms-headless");

			static string Full(string path) => Path.Combine(root, path);

			public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));

			public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

			public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

			public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

			public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

			public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
			{
				Directory.CreateDirectory(root);
				return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
			}
		}
	}
}
