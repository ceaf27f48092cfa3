namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// A setting edited as text.
	/// </summary>
	public class TextSetting : AbstractSetting
	{
		public TextSetting(string label, string name) : base(label, name, "")
		{
		}
	}
}
