// The start of the app on this machine, in place of the Android head: sets up the headless Forms
// platform, the Android/JVM and capture SDK stand-ins and the dependency-service stand-ins, creates
// the capture library's Android classes and the app as the phone's activity does, and hands the app
// to the console screen, which reads commands from standard input.
using System;
using Android.App;
using ConnectCoreBLEConfigurator;
using ConnectCoreBLEConfigurator.Services;
using DCVXamarin.Droid;
using DependencyServices;
using Xamarin.Forms;
using Xamarin.Forms.Headless;

namespace Start
{
	public static class Program
	{
		private static readonly Lazy<bool> javaSide = new Lazy<bool>(() =>
		{
			Dynamsoft.JavaSide.Register();
			return true;
		});

		public static void Main()
		{
			new ConsoleScreen(CreateApp()).Run(Console.In, Console.Out);
		}

		/// <summary>
		/// Sets the platform and the stand-ins up and creates the app with the camera enhancer and
		/// the barcode reader, on the main thread.
		/// </summary>
		public static ConnectCoreBLEConfiguratorApp CreateApp()
		{
			HeadlessPlatform.Init();
			_ = javaSide.Value;

			DependencyService.Register<IPlaySoundDependencyService, PlaySoundDependencyService>();
			DependencyService.Register<ISMSDependencyService, SMSDependencyService>();
			DependencyService.Register<IBluetoothPermissionsDependencyService, BluetoothPermissionsDependencyService>();
			DependencyService.Register<ILocationPermissionsDependencyService, LocationPermissionsDependencyService>();
			DependencyService.Register<IGPSDependencyService, GPSDependencyService>();

			return HeadlessPlatform.Invoke(() =>
			{
				var activity = new Activity();
				var enhancer = new DCVCameraEnhancer(activity);
				var app = new ConnectCoreBLEConfiguratorApp(enhancer, new DCVBarcodeReader());
				// As the phone's renderer does, the camera view a page shows gets the enhancer's camera.
				app.DescendantAdded += (sender, e) => { if (e.Element is DCVXamarin.DCVCameraView view) enhancer.SetCameraView(view); };
				return app;
			});
		}
	}
}
