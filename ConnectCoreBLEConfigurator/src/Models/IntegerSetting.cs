/*
 * A setting holding a whole number: it starts at "0", and validation puts a not-a-number error
 * ahead of any errors the base checks found.
 */
using System.Collections.Generic;

namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// A setting whose value is a whole number.
	/// </summary>
	public class IntegerSetting : AbstractSetting
	{
		private const string ERROR_NOT_INTEGER = "Value must be a whole number.";

		public IntegerSetting(string label, string name) : base(label, name, "0")
		{
		}

		protected override List<string> Validate()
		{
			List<string> errors = base.Validate();
			// Fails on empty text, fractions such as "1.5" and values beyond int range such as
			// "3000000000".
			if (!int.TryParse(Value, out _))
				errors.Insert(0, ERROR_NOT_INTEGER);
			return errors;
		}
	}
}
