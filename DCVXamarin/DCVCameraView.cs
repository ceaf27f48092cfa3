using Xamarin.Forms;

namespace DCVXamarin
{
	/// <summary>
	/// The camera preview; the platform side shows the enhancer's camera in it.
	/// </summary>
	public class DCVCameraView : View
	{
		public enum OverlayVisibility
		{
			OVO_VISIBLE,
			OVO_INVISIBLE
		}

		public static readonly BindableProperty OverlayVisibleProperty = BindableProperty.Create(
			nameof(OverlayVisible), typeof(OverlayVisibility), typeof(DCVCameraView), OverlayVisibility.OVO_INVISIBLE);

		/// <summary>
		/// Whether the results found are highlighted over the preview.
		/// </summary>
		public OverlayVisibility OverlayVisible
		{
			get { return (OverlayVisibility)GetValue(OverlayVisibleProperty); }
			set { SetValue(OverlayVisibleProperty, value); }
		}
	}
}
