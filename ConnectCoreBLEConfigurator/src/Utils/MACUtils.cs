using System;
using System.Linq;

namespace ConnectCoreBLEConfigurator.Utils
{
	/// <summary>
	/// This class contains methods to manage MAC addresses in different forms.
	/// </summary>
	public class MACUtils
    {

        /******************************* CONSTANTS ********************************/

        private const int BLUETOOTH_MAC_DESVIATION = 2;
        /// <summary>
        /// Twelve hex digits: the MAC without separators.
        /// </summary>
        private const int MAC_LENGTH = 12;

        /// <summary>
        /// Example: 00:04:F3:11:22:33 becomes 00000000-00000000-0004F3FF-FF112233.
        /// </summary>
        private const string DEVICE_ID_FORMAT = "00000000-00000000-{0}{1}{2}FF-FF{3}{4}{5}";

        public const char MAC_SEPARATOR = ':';

        /// <summary>
        /// Accepts MACs with or without colons. The result must split into at least six parts,
        /// otherwise indexing throws IndexOutOfRangeException.
        /// </summary>
        public static string MACToDeviceID(string mac)
        {
            // Normalize MAC if required.
            if (!mac.Contains(MAC_SEPARATOR))
                mac = BeautifyMAC(mac);

            string[] macParts = mac.Split(MAC_SEPARATOR);
            return string.Format(DEVICE_ID_FORMAT, macParts[0], macParts[1], macParts[2], macParts[3], macParts[4], macParts[5]);
        }

		/// <summary>
		/// Takes a raw MAC address and turns it into a human friendly format.
		/// eg 001122334455 becomes 00:11:22:33:44:55
		/// </summary>
		/// <returns>The MAC address in a more human friendly format.</returns>
		public static string BeautifyMAC(string mac)
        {
			if (mac == null || mac.Equals("-") || mac.Contains(MAC_SEPARATOR))
				return mac;

			string result = "";

			// Remove extra characters.
			if (mac.Length > MAC_LENGTH)
            {
				// Longer input keeps its last twelve characters and shorter input is left-padded
				// with zeros, e.g. ABC becomes 00:00:00:00:0A:BC.
				while (mac.Length > MAC_LENGTH)
					mac = mac.Substring(1, mac.Length - 1);
			} else if (mac.Length < MAC_LENGTH)
            {
				while (mac.Length < MAC_LENGTH)
					mac = "0" + mac;
			}

			// Separate address on pairs
			for (int i = 0; i < 6; i++)
            {
				if (i != 0)
					result += MAC_SEPARATOR.ToString();
				result += mac.Substring(i * 2, 2);
			}

			return result;
		}

		/// <summary>
		/// Gets the Bluetooth MAC by adding a deviation to the provided value.
		/// </summary>
		/// <param name="mac">The MAC address to get the Bluetooth MAC from.</param>
		/// <returns>The Bluetooth MAC.</returns>
		public static string CalculateBluetoothMAC(string mac)
        {
            // Adds 2 to the 48-bit value with carry across bytes: 00:04:F3:00:00:FE gives
            // 00:04:F3:00:01:00.
            return Int2MAC(MAC2Int(mac) + BLUETOOTH_MAC_DESVIATION);
		}

        /// <summary>
        /// Bluetooth adds 2 to the device MAC. Returns the specified string converted to an int.
        /// </summary>
        /// <returns>The MAC representation of the given string.</returns>
        private static ulong MAC2Int(string macAddress)
        {
            return Convert.ToUInt64(macAddress.Replace(MAC_SEPARATOR.ToString(), ""), 16);
        }

        /// <summary>
        /// Bluetooth adds 2 to the device MAC. Returns the specified int converted to a string.
        /// </summary>
        /// <returns>The string representation of the given int.</returns>
        private static string Int2MAC(ulong macAddress)
        {
            // On little-endian platforms GetBytes yields the least significant byte first, so
            // Reverse gives big-endian order. Of the eight "XX:" groups, the first two (six
            // characters) are the unused high bytes and are dropped.
            return string.Join(MAC_SEPARATOR.ToString(), BitConverter.GetBytes(macAddress).Reverse().Select(b => b.ToString("X2"))).Substring(6);
        }
	}
}
