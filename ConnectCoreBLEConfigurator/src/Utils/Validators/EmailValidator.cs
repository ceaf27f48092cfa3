using System.Text.RegularExpressions;

namespace ConnectCoreBLEConfigurator.Utils.Validators
{
    /// <summary>
    /// This class semantically validates an email address.
    /// </summary>
    internal class EmailValidator : IValidationRule
    {
        private const string EMAIL_PATTERN = @"^[\w-\.]+@([\w-]+\.)+[\w-]{2,4}$";

        public string Description => "Email format is not valid.";

        /// <summary>
		/// Validates if the provided email address is valid.
		/// </summary>
		/// <param name="value">Email address.</param>
		/// <returns><c>True</c> if the email matches the email pattern, <c>false</c> otherwise.</returns>
		public bool Validate(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            // Null or empty input is rejected first. The last dot-separated label must be 2 to 4
            // word characters or hyphens, so longer top-level domains fail.
            Regex regex = new Regex(EMAIL_PATTERN, RegexOptions.IgnoreCase);
            return regex.IsMatch(value);
        }
    }
}
