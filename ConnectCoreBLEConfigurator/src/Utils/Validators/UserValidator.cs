using System.Text.RegularExpressions;


namespace ConnectCoreBLEConfigurator.Utils.Validators
{
    /// <summary>
    /// This class semantically validates a user.
    /// </summary>
    internal class UserValidator : IValidationRule
    {

		/// <summary>
		/// Both letter cases are listed, so no IgnoreCase is needed. Length must be 1 to 64
		/// characters, and spaces are not allowed.
		/// </summary>
		private const string USER_PATTERN = @"^[A-Za-z\d-_.,]{1,64}$";

		public string Description => "User must be between 1 and 64 characters long and cannot contain special characters.";

		/// <summary>
		/// Validates if the provided user is valid.
		/// </summary>
		/// <param name="value">User.</param>
		/// <returns><c>True</c> if the user matches the user pattern, <c>false</c> otherwise.</returns>
		public bool Validate(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            Regex regex = new Regex(USER_PATTERN);
            return regex.IsMatch(value);
        }
    }
}
