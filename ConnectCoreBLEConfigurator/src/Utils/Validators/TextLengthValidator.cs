namespace ConnectCoreBLEConfigurator.Utils.Validators
{
	/// <summary>
	/// This class checks the minimum length of a text.
	/// </summary>
	class TextLengthValidator : IValidationRule
	{
		public string Description => "Value must be at least " + minimumLength + " characters long.";

		private readonly int minimumLength;

		public TextLengthValidator(int minimumLength)
		{
			this.minimumLength = minimumLength;
		}

		/// <summary>
		/// Validates if the text has the minimum length.
		/// </summary>
		/// <param name="value">Text to check.</param>
		/// <returns><c>True</c> if the text has at least the minimum length, <c>false</c> otherwise.</returns>
		public bool Validate(string value)
        {
			if (value == null)
				return false;

			// Surrounding whitespace is not counted, so "  ab  " has length 2. Null fails, and a
			// minimum of zero accepts empty text.
			return value.Trim().Length >= minimumLength;
        }
	}
}
