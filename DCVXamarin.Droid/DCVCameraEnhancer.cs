using Android.App;
using Com.Dynamsoft.Dce;

namespace DCVXamarin.Droid
{
	/// <summary>
	/// The camera enhancer of the capture library on Android, over the camera enhancer SDK.
	/// </summary>
	public class DCVCameraEnhancer : IDCVCameraEnhancer
	{
		private readonly Activity activity;

		public DCVCameraEnhancer(Activity activity)
		{
			this.activity = activity;
			Enhancer = new CameraEnhancer(activity);
		}

		/// <summary>
		/// The SDK's enhancer, which the reader takes its frames from.
		/// </summary>
		internal CameraEnhancer Enhancer { get; }

		public Region ScanRegion
		{
			get
			{
				var region = Enhancer.ScanRegion;
				if (region == null)
				{
					return null;
				}
				return new Region
				{
					RegionTop = region.RegionTop,
					RegionBottom = region.RegionBottom,
					RegionLeft = region.RegionLeft,
					RegionRight = region.RegionRight,
					RegionMeasuredByPercentage = region.RegionMeasuredByPercentage
				};
			}
			set
			{
				Enhancer.ScanRegion = value == null ? null : new RegionDefinition(value.RegionLeft, value.RegionTop,
					value.RegionRight, value.RegionBottom, value.RegionMeasuredByPercentage);
			}
		}

		public void Open()
		{
			Enhancer.Open();
		}

		public void Close()
		{
			Enhancer.Close();
		}

		/// <summary>
		/// Shows the camera in a DCVCameraView that is being shown: called by the platform (the view's renderer)
		/// with the view, it gives the enhancer a new camera view on the activity, with the overlay the view asks for.
		/// </summary>
		public void SetCameraView(DCVCameraView view)
		{
			var cameraView = new DCECameraView(activity);
			cameraView.OverlayVisible = view.OverlayVisible == DCVCameraView.OverlayVisibility.OVO_VISIBLE;
			Enhancer.CameraView = cameraView;
		}
	}
}
