using System.Collections.Generic;
using System.Linq;

namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// A setting whose value is picked from a list. Its value is the key of the option picked.
	/// </summary>
	public class ComboSetting : AbstractSetting
	{
		/// <summary>
		/// The options: key (the value in the board) to the text shown.
		/// </summary>
		public Dictionary<string, string> Values { get; }

		/// <summary>
		/// The texts shown for the options, in order.
		/// </summary>
		public List<string> DisplayValues => Values.Values.ToList();

		public ComboSetting(string label, string name, Dictionary<string, string> values) : base(label, name, values.Keys.First())
		{
			Values = values;
		}
	}
}
