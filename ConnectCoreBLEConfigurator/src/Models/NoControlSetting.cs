namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// A setting shown but not edited.
	/// </summary>
	public class NoControlSetting : AbstractSetting
	{
		public NoControlSetting(string label, string name) : base(label, name, "")
		{
			IsEnabled = false;
		}
	}
}
