using System.Text.RegularExpressions;

namespace ConnectCoreBLEConfigurator.Utils.Validators
{
    /// <summary>
    /// This class semantically validates a phone number.
    /// </summary>
    internal class PhoneValidator : IValidationRule
    {
        /// <summary>
        /// Matches a + prefix of 1 or 2 digits followed by 9 or 10 digits, or a 3-3-4 number with
        /// optional parentheses and space, dot or dash separators.
        /// </summary>
        private const string PHONE_PATTERN = @"^((\+\d{1,2}\s?)(\d{9,10})|(\(?\d{3}\)?[\s.-]?\d{3}[\s.-]?\d{4}))$";

        public string Description => "Phone number is invalid. Remember to include country prefix.";

        /// <summary>
		/// Validates if the provided phone number is valid.
		/// </summary>
		/// <param name="value">Phone number.</param>
		/// <returns><c>True</c> if the phone number matches the phone pattern, <c>false</c> otherwise.</returns>
		public bool Validate(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            Regex regex = new Regex(PHONE_PATTERN, RegexOptions.IgnoreCase);
            return regex.IsMatch(value);
        }
    }
}
