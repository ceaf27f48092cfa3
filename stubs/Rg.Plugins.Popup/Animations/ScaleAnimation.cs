// Stand-in for Rg.Plugins.Popup (not served): the popup animation settings the XAML sets.
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Animations
{
	/// <summary>
	/// Where a popup moves in from and out to.
	/// </summary>
	public enum MoveAnimationOptions
	{
		Center,
		Left,
		Right,
		Top,
		Bottom
	}

	/// <summary>
	/// A popup that scales in and out, optionally fading its background.
	/// </summary>
	public class ScaleAnimation
	{
		public MoveAnimationOptions PositionIn { get; set; }

		public MoveAnimationOptions PositionOut { get; set; }

		public double ScaleIn { get; set; } = 0.8;

		public double ScaleOut { get; set; } = 0.8;

		public uint DurationIn { get; set; } = 200;

		public uint DurationOut { get; set; } = 200;

		public Easing EasingIn { get; set; } = Easing.Linear;

		public Easing EasingOut { get; set; } = Easing.Linear;

		public bool HasBackgroundAnimation { get; set; } = true;
	}
}
