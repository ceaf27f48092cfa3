namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// A setting that is on ("true") or off ("false").
	/// </summary>
	public class BooleanSetting : AbstractSetting
	{
		public BooleanSetting(string label, string name) : base(label, name, "false")
		{
		}
	}
}
