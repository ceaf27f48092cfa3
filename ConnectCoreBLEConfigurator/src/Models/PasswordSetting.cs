namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// A setting edited as hidden text.
	/// </summary>
	public class PasswordSetting : TextSetting
	{
		public PasswordSetting(string label, string name) : base(label, name)
		{
		}
	}
}
