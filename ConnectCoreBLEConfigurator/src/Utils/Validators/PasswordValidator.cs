using System.Text.RegularExpressions;

namespace ConnectCoreBLEConfigurator.Utils.Validators
{
    /// <summary>
    /// This class semantically validates a password address.
    /// </summary>
    internal class PasswordValidator : IValidationRule
    {
        /// <summary>
        /// Lookaheads require at least one uppercase letter, one lowercase letter and one digit.
        /// Matching is case-sensitive and the length must be 8 to 64.
        /// </summary>
        private const string PASSWORD_PATTERN = @"^(?=.*[A-Z])(?=.*[a-z])(?=.*\d)[A-Za-z\d@$!%*#?&-_]{8,64}$";

        public string Description => "Password must be between 8 and 64 characters and must contain at least one digit and one upper case character.";

        /// <summary>
		/// Validates if the provided password is valid.
		/// </summary>
		/// <param name="value">Password.</param>
		/// <returns><c>True</c> if the password matches the password pattern, <c>false</c> otherwise.</returns>
		public bool Validate(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            Regex regex = new Regex(PASSWORD_PATTERN);
            return regex.IsMatch(value);
        }
    }
}
