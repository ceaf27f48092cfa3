namespace DCVXamarin
{
	/// <summary>
	/// The camera enhancer as the shared app sees it; each platform supplies its implementation.
	/// </summary>
	public interface IDCVCameraEnhancer
	{
		/// <summary>
		/// The part of the frame where barcodes are looked for.
		/// </summary>
		Region ScanRegion { get; set; }

		void Open();

		void Close();
	}

	/// <summary>
	/// A region of the frame, in pixels or, with <see cref="RegionMeasuredByPercentage"/> set to 1, in percent.
	/// </summary>
	public class Region
	{
		public int RegionTop { get; set; }

		public int RegionBottom { get; set; }

		public int RegionLeft { get; set; }

		public int RegionRight { get; set; }

		public int RegionMeasuredByPercentage { get; set; }
	}
}
