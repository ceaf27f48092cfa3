// Tests of the camera enhancer binding (Com.Dynamsoft.Dce) through its public API on the Android/JVM stand-in:
// camera state and its listener, camera choice, resolution, zoom, focus, torch, scan region, features, frames
// and photos behind the licence, and the camera view's overlays.
using System;
using System.Collections.Generic;
using Android.Graphics;
using Range = Android.Util.Range;
using Com.Dynamsoft.Dce;
using Java.Interop.Jvm;
using Xunit;

namespace Bindings.Tests
{
	public class EnhancerTests : StandIn
	{
		[Fact]
		public void OpenPauseResumeAndCloseAreToldToTheStateListener ()
		{
			var enhancer = new CameraEnhancer (activity);
			var states = new List<string> ();
			// Each state change is recorded by its Java name through e.P0, so the list can be
			// compared with the plain strings below.
			EventHandler<DCECameraStateEventArgs> handler = (sender, e) => states.Add (e.P0.ToString ());
			enhancer.CameraStateEvent += handler;
			enhancer.Open ();
			Assert.Equal (EnumCameraState.Opened, enhancer.CameraState);
			enhancer.Pause ();
			enhancer.Resume ();
			enhancer.Close ();
			// Pause is reported as closing and Resume as opening, so one open–pause–resume–close
			// cycle gives eight entries: two for each call.
			Assert.Equal (new [] { "OPENING", "OPENED", "CLOSING", "CLOSED", "OPENING", "OPENED", "CLOSING", "CLOSED" }, states);
			// Assert.Same checks reference identity, so the binding has to hand back the same enum
			// object for the same Java constant each time.
			Assert.Same (EnumCameraState.Closed, enhancer.CameraState);
			enhancer.CameraStateEvent -= handler;
			enhancer.Open ();
			// The handler has been removed, so opening again adds nothing and the count stays at
			// eight.
			Assert.Equal (8, states.Count);
		}

		[Fact]
		public void CameraChoiceAndResolution ()
		{
			var enhancer = new CameraEnhancer (activity);
			Assert.Equal (new [] { "0", "1" }, enhancer.GetAllCameras ());
			enhancer.SelectCamera (EnumCameraPosition.CpFront);
			// Choosing the front position selects camera "1", and the tuple checks the id and the
			// position together.
			Assert.Equal (("1", EnumCameraPosition.CpFront), (enhancer.SelectedCamera, enhancer.CameraPosition));
			enhancer.SelectCamera ("0");
			Assert.Same (EnumCameraPosition.CpBack, enhancer.CameraPosition);
			// An id that is not one of the two listed cameras is refused with a Java exception.
			Assert.Throws<Java.Lang.Exception> (() => enhancer.SelectCamera ("7"));

			// Without a call to SetResolution the camera runs at 1920×1080, and choosing 720p
			// changes it to 1280×720.
			Assert.Equal ((1920, 1080), (enhancer.Resolution.Width, enhancer.Resolution.Height));
			enhancer.SetResolution (EnumResolution.Resolution720p);
			Assert.Equal ((1280, 720), (enhancer.Resolution.Width, enhancer.Resolution.Height));
			Assert.Equal (5, enhancer.ResolutionList.Count);
			enhancer.FrameRate = 15;
			Assert.Equal (15, enhancer.FrameRate);
		}

		[Fact]
		public void ZoomFocusAndTorch ()
		{
			var enhancer = new CameraEnhancer (activity);
			// Vm.Of returns the Java-side object behind the wrapper, and the test reads its fields
			// directly to see state that the binding does not return.
			var java = Vm.Of<Dynamsoft.Dce.CameraEnhancer> (enhancer);
			enhancer.SetZoom (2.5f);
			Assert.Equal (2.5f, java.Zoom);
			// Range holds Java objects, so the bounds go in as Java Float boxes, and Upper comes
			// back as an object that must be cast before FloatValue.
			enhancer.AutoZoomRange = new Range (new Java.Lang.Float (2), new Java.Lang.Float (6));
			Assert.Equal (6f, ((Java.Lang.Float) enhancer.AutoZoomRange.Upper).FloatValue ());

			enhancer.SetFocus (0.25f, 0.75f);
			Assert.Equal ((0.25f, 0.75f), (java.FocusPoint.X, java.FocusPoint.Y));

			enhancer.Open ();
			// The torch is turned on only after Open, and Close turns it off again.
			enhancer.TurnOnTorch ();
			Assert.True (java.Torch);
			enhancer.Close ();
			Assert.False (java.Torch);
		}

		[Fact]
		public void ScanRegionIsKeptWhenItLiesInTheFrame ()
		{
			var enhancer = new CameraEnhancer (activity);
			Assert.Null (enhancer.ScanRegion);
			// RegionMeasuredByPercentage = 1 makes the edges percentages of the frame, so this
			// region runs from 15–85 across and 25–65 down.
			var region = new RegionDefinition { RegionLeft = 15, RegionTop = 25, RegionRight = 85, RegionBottom = 65, RegionMeasuredByPercentage = 1 };
			enhancer.ScanRegion = region;
			// The getter hands back the same wrapper that was set, not a copy.
			Assert.Same (region, enhancer.ScanRegion);
			Assert.Equal ((15, 25, 85, 65, 1), (region.RegionLeft, region.RegionTop, region.RegionRight, region.RegionBottom, region.RegionMeasuredByPercentage));
			// The left edge (50) lies right of the right edge (40), so the region is refused.
			Assert.Throws<Java.Lang.Exception> (() => enhancer.ScanRegion = new RegionDefinition (50, 25, 40, 65, 1));
			// A bottom edge of 165 percent lies outside the frame and is refused in the same way.
			Assert.Throws<Java.Lang.Exception> (() => enhancer.ScanRegion = new RegionDefinition (15, 25, 85, 165, 1));
			// Both refused assignments leave the earlier region in place.
			Assert.Same (region, enhancer.ScanRegion);
			enhancer.ScanRegion = null;
			Assert.Null (enhancer.ScanRegion);
		}

		[Fact]
		public void FeaturesAreEnabledAndDisabled ()
		{
			var enhancer = new CameraEnhancer (activity);
			// The features are flags and are combined with |, so disabling fast mode leaves
			// enhanced focus on.
			enhancer.EnableFeatures (EnumEnhancerFeatures.EfEnhancedFocus | EnumEnhancerFeatures.EfFastMode);
			enhancer.DisableFeatures (EnumEnhancerFeatures.EfFastMode);
			Assert.True (enhancer.IsFeatureEnabled (EnumEnhancerFeatures.EfEnhancedFocus));
			Assert.False (enhancer.IsFeatureEnabled (EnumEnhancerFeatures.EfFastMode));
		}

		[Fact]
		public void FramesAndPhotosStayBehindTheLicence ()
		{
			var enhancer = new CameraEnhancer (activity);
			var java = Vm.Of<Dynamsoft.Dce.CameraEnhancer> (enhancer);
			var listener = new Listener ();
			enhancer.AddListener (listener);
			enhancer.Open ();
			enhancer.TakePhoto (listener);
			// With no licence, the buffer gives no frame and the photo request never calls back.
			Assert.Null (enhancer.GetFrameFromBuffer (false));
			// AddListener registers exactly one frame listener on the Java side, and
			// RemoveListener takes it away again.
			Assert.Single (java.FrameListeners);
			enhancer.RemoveListener (listener);
			Assert.Empty (java.FrameListeners);
			// The listener also takes state changes, yet it records nothing here: no frame, no
			// photo and no state change reaches it.
			Assert.Empty (listener.Calls);
		}

		[Fact]
		public void CameraViewOverlays ()
		{
			var enhancer = new CameraEnhancer (activity);
			var view = new DCECameraView (activity);
			enhancer.CameraView = view;
			Assert.Same (view, enhancer.CameraView);
			view.OverlayVisible = true;
			view.SetOverlayColour (0x7F00FF00, 0x20000000);
			// RemoveOverlay hides the overlay even though OverlayVisible was just set to true.
			view.RemoveOverlay ();
			Assert.False (view.OverlayVisible);
			view.SetTorchButton (new Point (20, 20));
			view.SetViewfinder (0.1f, 0.3f, 0.9f, 0.7f);

			// Before the camera opens there is no visible region; after Open it covers the whole
			// video, 0 to 100 on each side.
			Assert.Null (view.VisibleRegionOfVideo);
			enhancer.Open ();
			var shown = view.VisibleRegionOfVideo;
			Assert.Equal ((0, 0, 100, 100), (shown.RegionLeft, shown.RegionTop, shown.RegionRight, shown.RegionBottom));
		}
	}
}
