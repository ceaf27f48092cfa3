using System;
using System.IO;
using System.Reflection;
using System.Threading;
using ConnectCoreBLEConfigurator;
using Java.Interop.Jvm;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Headless;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pages.Tests
{
	/// <summary>
	/// The app as the start creates it, on the console screen, with a secure storage of its own.
	/// </summary>
	public abstract class ScreenTest : IDisposable
	{
		private static readonly string[] SETTINGS = { "SECURE_STORAGE_DIR", "PERMISSIONS_DENIED", "BLE_RADIO", "CONNECTCORE_BOARDS_OUT_OF_RANGE" };

		protected const string LABEL_8MN = "SN:CC8MN0012345;MAC:0004F32A105C";
		protected const string BOARD_8MN = "ccimx8mn-dvk";
		protected const string BOARD_6UL = "ccimx6ul-sbc";
		protected const string PASSWORD_8MN = "dvkpass1";

		private readonly string storage = Path.Combine(Path.GetTempPath(), "pages-tests-" + Guid.NewGuid().ToString("N"));

		protected readonly ConsoleScreen screen;

		protected ScreenTest()
		{
			Environment.SetEnvironmentVariable("SECURE_STORAGE_DIR", storage);
			screen = new ConsoleScreen(Start.Program.CreateApp());
		}

		/// <summary>
		/// Runs a command and gives the screen it leads to, which must show no unhandled error.
		/// </summary>
		protected string Do(string command)
		{
			string shown = screen.Execute(command);
			Assert.DoesNotContain("[error]", shown);
			return shown;
		}

		/// <summary>
		/// Lets time pass until the screen shows the text.
		/// </summary>
		protected string WaitFor(string text, int seconds = 20)
		{
			string shown = screen.Render();
			for (var until = DateTime.UtcNow.AddSeconds(seconds); !shown.Contains(text) && DateTime.UtcNow < until;)
				shown = Do("wait 0.5");
			Assert.Contains(text, shown);
			return shown;
		}

		/// <summary>
		/// Connects to a board picked from the list, as a user does, and gives its device page.
		/// </summary>
		protected string Connect(string board, string password)
		{
			Do("tap Configure device");
			Do("tap Discover device");
			WaitFor(board);
			Do("tap " + board);
			Do("type Password " + password);
			return Do("tap Connect");
		}

		protected T OnMainThread<T>(Func<T> func) => HeadlessPlatform.Invoke(func);

		/// <summary>
		/// Whether the reader SDK is scanning.
		/// </summary>
		protected static bool ReaderScanning()
		{
			var reader = (Java.Lang.Object)Internal(ConnectCoreBLEConfiguratorApp.dbr, "Reader");
			return Vm.Of<Dynamsoft.Dbr.BarcodeReader>(reader).Scanning;
		}

		/// <summary>
		/// The camera enhancer SDK's camera state.
		/// </summary>
		protected static string CameraState()
		{
			var enhancer = (Com.Dynamsoft.Dce.CameraEnhancer)Internal(ConnectCoreBLEConfiguratorApp.dce, "Enhancer");
			return enhancer.CameraState.Name();
		}

		private static object Internal(object owner, string property)
		{
			return owner.GetType().GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		public void Dispose()
		{
			HeadlessPlatform.Invoke(() =>
			{
				PopupNavigation.Instance.PopAllAsync(false);
				Application.Current.MainPage.Navigation.PopToRootAsync(false);
			});
			screen.WaitIdle();
			foreach (string setting in SETTINGS)
				Environment.SetEnvironmentVariable(setting, null);
			if (Directory.Exists(storage))
				Directory.Delete(storage, true);
		}
	}
}
