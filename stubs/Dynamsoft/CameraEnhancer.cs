// Stand-in for the camera enhancer SDK's Java side and the phone's camera (maker's code and a device): the
// enhancer keeps the camera's state (open/close/pause/resume, told to its state listener), the selected camera,
// resolution, frame rate, zoom, focus, torch, scan region, features, view and listeners. Frames and photos
// come only under a verified licence, which the licence server stand-in never grants.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.Graphics;
using Android.Util;
using Java.Interop.Jvm;
using Range = Android.Util.Range;

namespace Dynamsoft.Dce
{
	[JavaClass ("com/dynamsoft/dce/CameraEnhancer")]
	public class CameraEnhancer : JObject
	{
		/// <summary>
		/// The phone's cameras: "0" faces back, "1" faces front.
		/// </summary>
		static readonly string[] Cameras = { "0", "1" };

		static readonly Dictionary<string, Size> Sizes = new Dictionary<string, Size> {
			["RESOLUTION_480P"] = new Size (640, 480), ["RESOLUTION_720P"] = new Size (1280, 720), ["RESOLUTION_1080P"] = new Size (1920, 1080),
			["RESOLUTION_2K"] = new Size (2560, 1440), ["RESOLUTION_4K"] = new Size (3840, 2160),
		};

		public CameraEnhancer (object context)
		{
			Context = context;
			Props ["CameraState"] = State ("CLOSED");
			Props ["SelectedCamera"] = Cameras [0];
			Props ["FrameRate"] = 30;
			Props ["AutoZoomRange"] = new Range (new Java.Lang.Float (1.5f), new Java.Lang.Float (4f));
			Resolution = Vm.Enum (JavaSide.Dce + "EnumResolution", "RESOLUTION_AUTO");
		}

		public object Context { get; }
		public bool Paused { get; private set; }
		public JEnum Resolution { get; private set; }
		public float Zoom { get; private set; } = 1;
		public PointF FocusPoint { get; private set; }
		public JEnum FocusMode { get; private set; }
		public bool Torch { get; private set; }
		public int Features { get; private set; }
		public string AdvancedSettings { get; private set; }
		public List<object> FrameListeners { get; } = new List<object> ();

		public JEnum CameraState => (JEnum) Props ["CameraState"];

		public bool IsOpened => CameraState.Name == "OPENED";

		string Selected => (string) Props ["SelectedCamera"];

		static JEnum State (string name) => Vm.Enum (JavaSide.Dce + "EnumCameraState", name);

		public static string getVersion () => "stand-in";

		public static void initLicense (string license, object listener)
			=> LicenseServer.Verify (listener, "DCELicenseVerificationCallback", (c, m) => new CameraEnhancerException (c, m));

		void Go (params string[] states)
		{
			foreach (var name in states) {
				Props ["CameraState"] = State (name);
				if (Props.GetValueOrDefault ("CameraStateListener") is object listener)
					Vm.Call (listener, "stateChangeCallback", State (name));
			}
			// What the phone shows of its camera (the preview on or off), as a line of the console screen.
			System.Console.WriteLine ("[camera] " + states [states.Length - 1].ToLowerInvariant ());
		}

		public void open ()
		{
			if (!IsOpened)
				Go ("OPENING", "OPENED");
			Paused = false;
		}

		public void close ()
		{
			if (IsOpened)
				Go ("CLOSING", "CLOSED");
			Paused = false;
			Torch = false;
		}

		/// <summary>
		/// Stops the camera until resume opens it again.
		/// </summary>
		public void pause ()
		{
			if (!IsOpened)
				return;
			Go ("CLOSING", "CLOSED");
			Paused = true;
		}

		public void resume ()
		{
			if (Paused)
				open ();
		}

		public string[] getAllCameras () => (string[]) Cameras.Clone ();

		public void selectCamera (string cameraId)
		{
			if (!Cameras.Contains (cameraId))
				throw new JavaException (new CameraEnhancerException (CameraEnhancerException.CameraIdNotExist, "There is no camera " + cameraId + "."));
			Props ["SelectedCamera"] = cameraId;
		}

		public void selectCamera (JEnum position) => selectCamera (position?.Name == "CP_FRONT" ? Cameras [1] : Cameras [0]);

		public JEnum getCameraPosition () => Vm.Enum (JavaSide.Dce + "EnumCameraPosition", Selected == Cameras [1] ? "CP_FRONT" : "CP_BACK");

		/// <summary>
		/// Auto (and the default) picks 1080P.
		/// </summary>
		public void setResolution (JEnum resolution) => Resolution = resolution ?? throw CameraEnhancerException.Invalid ("No resolution.");

		public Size getResolution () => Sizes.TryGetValue (Resolution.Name, out var size) ? size : Sizes ["RESOLUTION_1080P"];

		public List<object> getResolutionList () => Sizes.Values.Cast<object> ().ToList ();

		public float getMaxZoomFactor () => Selected == Cameras [0] ? 8f : 4f;

		public void setZoom (float factor) => Zoom = factor;

		/// <summary>
		/// Focuses at a point of the frame (0..1 each way), then keeps focusing there.
		/// </summary>
		public void setFocus (float x, float y) => setFocus (new PointF (x, y), Vm.Enum (JavaSide.Dce + "EnumFocusMode", "FM_CONTINUOUS_AUTO"));

		public void setFocus (PointF point, JEnum focusMode)
		{
			FocusPoint = point;
			FocusMode = focusMode;
		}

		public void turnOnTorch () => Torch = true;

		public void turnOffTorch () => Torch = false;

		/// <summary>
		/// The region of the frame that is scanned; null scans the whole frame.
		/// </summary>
		public void setScanRegion (JObject region)
		{
			if (region != null) {
				int left = region.GetInt ("regionLeft"), top = region.GetInt ("regionTop"), right = region.GetInt ("regionRight"), bottom = region.GetInt ("regionBottom");
				bool percent = region.GetInt ("regionMeasuredByPercentage") == 1;
				if (left < 0 || top < 0 || left >= right || top >= bottom || (percent && (right > 100 || bottom > 100)))
					throw CameraEnhancerException.Invalid ("The scan region must lie within the frame, left before right and top before bottom.");
			}
			Props ["ScanRegion"] = region;
		}

		public void enableFeatures (int features) => Features |= features;

		public void disableFeatures (int features) => Features &= ~features;

		public bool isFeatureEnabled (int features) => (Features & features) == features;

		public int addListener (object listener)
		{
			if (!FrameListeners.Contains (listener))
				FrameListeners.Add (listener);
			return 0;
		}

		public void removeListener (object listener) => FrameListeners.Remove (listener);

		/// <summary>
		/// No photo is delivered: photos come only under a verified licence.
		/// </summary>
		public void takePhoto (object listener) { }

		/// <summary>
		/// The latest frame: none, as frames come only under a verified licence.
		/// </summary>
		public JObject getFrameFromBuffer (bool keep) => null;

		public void setCameraView (JObject view)
		{
			Props ["CameraView"] = view;
			if (view != null)
				view.Props ["Enhancer"] = this;
		}

		public void updateAdvancedSettingsFromString (string json)
		{
			try {
				JsonDocument.Parse (json ?? "").Dispose ();
			} catch (JsonException e) {
				throw new JavaException (new CameraEnhancerException (CameraEnhancerException.JsonParseFailed, "Invalid settings: " + e.Message));
			}
			AdvancedSettings = json;
		}

		public void updateAdvancedSettingsFromFile (string path)
		{
			if (!File.Exists (path))
				throw new JavaException (new CameraEnhancerException (CameraEnhancerException.FileNotFound, "The file " + path + " does not exist."));
			updateAdvancedSettingsFromString (File.ReadAllText (path));
		}
	}

	/// <summary>
	/// The camera preview on screen and what it draws over the video (overlays, scan region, viewfinder,
	/// torch button).
	/// </summary>
	[JavaClass ("com/dynamsoft/dce/DCECameraView")]
	public class DCECameraView : JObject
	{
		public DCECameraView (object context) : this (context, null) { }

		public DCECameraView (object context, object attrs) { Context = context; }

		public object Context { get; }

		public void removeOverlay () => Props ["OverlayVisible"] = false;

		public void setOverlayColour (int strokeColour, int backgroundColour)
		{
			Props ["OverlayStrokeColour"] = strokeColour;
			Props ["OverlayBackgroundColour"] = backgroundColour;
		}

		public void setTorchButton (Point position) => Props ["TorchButtonPosition"] = position;

		public void setTorchButton (Point position, int width, int height, object openImage, object closeImage)
		{
			Props ["TorchButtonPosition"] = position;
			Props ["TorchButtonSize"] = new Size (width, height);
			Props ["TorchButtonImages"] = new [] { openImage, closeImage };
		}

		/// <summary>
		/// The viewfinder's edges, as parts (0..1) of the view.
		/// </summary>
		public void setViewfinder (float left, float top, float right, float bottom) => Props ["Viewfinder"] = new [] { left, top, right, bottom };

		/// <summary>
		/// The part of the video the view shows: all of it (in percent) while its camera is open, else none.
		/// </summary>
		public JObject getVisibleRegionOfVideo ()
			=> Props.GetValueOrDefault ("Enhancer") is CameraEnhancer enhancer && enhancer.IsOpened ? new RegionDefinition (0, 0, 100, 100, 1) : null;
	}

	[JavaClass ("com/dynamsoft/dce/RegionDefinition")]
	public class RegionDefinition : JObject
	{
		public RegionDefinition () { }

		public RegionDefinition (int regionLeft, int regionTop, int regionRight, int regionBottom, int regionMeasuredByPercentage)
		{
			Props ["regionLeft"] = regionLeft;
			Props ["regionTop"] = regionTop;
			Props ["regionRight"] = regionRight;
			Props ["regionBottom"] = regionBottom;
			Props ["regionMeasuredByPercentage"] = regionMeasuredByPercentage;
		}
	}

	[JavaClass ("com/dynamsoft/dce/DCEFrame")]
	public class DCEFrame : JObject
	{
		public DCEFrame (byte[] imageData, int width, int height, int[] strides, int pixelFormat, int frameId)
		{
			Props ["ImageData"] = imageData;
			Props ["Width"] = width;
			Props ["Height"] = height;
			Props ["Strides"] = strides;
			Props ["PixelFormat"] = pixelFormat;
			Props ["FrameId"] = frameId;
		}

		public DCEFrame (JObject frame)
		{
			foreach (var value in frame.Props)
				Props [value.Key] = value.Value;
		}
	}
}
