using System.Text.RegularExpressions;

namespace ConnectCoreBLEConfigurator.Utils.Validators
{
    /// <summary>
    /// This class semantically validates a MAC address.
    /// </summary>
    internal class MACValidator : IValidationRule
    {
        /// <summary>
        /// Exactly six colon-separated hex pairs. Forms like 0004F3112233 or dash-separated MACs
        /// fail, while BeautifyMAC output passes.
        /// </summary>
        private const string MAC_PATTERN = @"^([A-Fa-f0-9]{2}:){5}[A-Fa-f0-9]{2}$";

        public string Description => "MAC must match syntax 'XX:XX:XX:XX:XX:XX'";

        /// <summary>
		/// Validates if the provided MAC address is valid.
		/// </summary>
		/// <param name="value">MAC address.</param>
		/// <returns><c>True</c> if the MAC address matches the MAC pattern, <c>false</c> otherwise.</returns>
		public bool Validate(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            Regex regex = new Regex(MAC_PATTERN, RegexOptions.IgnoreCase);
            return regex.IsMatch(value);
        }
    }
}
