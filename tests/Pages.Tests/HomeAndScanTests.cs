/*
 * These tests drive the app on the console screen that ScreenTest builds, sending text commands
 * and checking the rendered text. They cover four flows. The home carousel moves forward and back.
 * The scan page starts the reader and camera and stops them on leaving. A refused camera
 * permission leaves the app on home. A decoded label opens the device page, which then leads on to
 * the network step. Each test starts from a new app created in the base constructor.
 */
using System;
using ConnectCoreBLEConfigurator.Pages;
using DCVXamarin;
using Xunit;

namespace Pages.Tests
{
	public class HomeAndScanTests : ScreenTest
	{
		[Fact]
		public void Home_CarouselMovesBothWays_AndEachTapIsTakenAgain()
		{
			string shown = screen.Render();
			Assert.Contains("=== HomePage ===", shown);
			Assert.Contains("[tap] Get started", shown);

			// Two rounds show that the carousel taps still work after a full round trip, not only
			// the first time.
			for (int i = 0; i < 2; i++)
			{
				shown = Do("tap Configure device");
				Assert.Contains("[tap] Scan device", shown);
				Assert.DoesNotContain("[tap] Get started", shown);

				shown = Do("tap Home");
				Assert.Contains("[tap] Get started", shown);
			}
		}

		[Fact]
		public void ScanPage_StartsReaderAndOpensCamera_LeavingClosesThem()
		{
			Do("tap Configure device");
			Assert.Contains("=== Scan label ===", Do("tap Scan device"));
			Assert.True(ReaderScanning());
			Assert.Equal("OPENED", CameraState());

			// Leaving the scan page must stop the reader and close the camera.
			Assert.Contains("[tap] Scan device", Do("back"));
			Assert.False(ReaderScanning());
			Assert.Equal("CLOSED", CameraState());
		}

		[Fact]
		public void ScanPage_CameraPermissionRefused_ShowsAlert_AndButtonsStayLive()
		{
			// ScreenTest.Dispose clears this variable, so the refusal only affects this test.
			Environment.SetEnvironmentVariable("PERMISSIONS_DENIED", "camera");
			Do("tap Configure device");

			string shown = Do("tap Scan device");
			Assert.Contains("[alert] Camera permissions error", shown);
			// After the alert the app stays on home instead of opening the scan page.
			Assert.Contains("=== HomePage ===", shown);

			Do("answer OK");
			Assert.Contains("=== Device List ===", Do("tap Discover device"));
		}

		[Fact]
		public void ScanPage_GoodRead_OpensDevicePageOfThatBoard_AgainAfterComingBack_WhichGoesOnToNetworkStep()
		{
			Assert.Contains("Step 1 of 5", Do("tap Get started"));
			// The test calls the result callback directly, so the scan page must be the current
			// page.
			var scanPage = (DynamsoftScanPage)screen.CurrentPage;
			string shown;
			// The second read checks that Cancel brings back a scanning page that can open the
			// device page again.
			for (int read = 1; read <= 2; read++)
			{
				// As the reader SDK hands a decoded label (the licence gate keeps the stand-in from decoding).
				scanPage.BarcodeResultCallback(read, new[] { new BarcodeResult { BarcodeText = LABEL_8MN } });

				// The password popup appears asynchronously, so the test polls with WaitFor.
				shown = WaitFor("[popup] PasswordPage");
				Assert.Contains("=== Manage device ===", shown);
				Assert.Contains("Step 2 of 5", shown);
				Assert.False(ReaderScanning());
				Assert.Equal("CLOSED", CameraState());
				if (read == 1)
				{
					Assert.Contains("=== Scan label ===", Do("tap Cancel"));
					Assert.True(ReaderScanning());
				}
			}

			// The password popup from the second read is still open here.
			Do("type Password " + PASSWORD_8MN);
			shown = Do("tap Connect");
			Assert.Contains("=== Configure network ===", shown);
			Assert.Contains("Step 3 of 5", shown);
		}
	}
}
