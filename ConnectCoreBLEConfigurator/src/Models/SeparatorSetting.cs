namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// A line between groups of settings; it has no value in the board.
	/// </summary>
	public class SeparatorSetting : AbstractSetting
	{
		public SeparatorSetting() : base("", "", "")
		{
		}
	}
}
