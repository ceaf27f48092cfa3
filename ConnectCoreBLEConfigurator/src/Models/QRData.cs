using System;
using System.Collections.Generic;
using ConnectCoreBLEConfigurator.Exceptions;
using ConnectCoreBLEConfigurator.Utils;
using ConnectCoreBLEConfigurator.Utils.Validators;

namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// What the label of a board tells. The label's text is a list of KEY:VALUE fields separated by
	/// ';', in any order, e.g. "SN:CC8MN0012345;MAC:0004F32A105C": MAC is the board's MAC address
	/// (twelve hex digits, with or without ':' separators) and is required; other fields (SN, the
	/// serial number) are ignored.
	/// </summary>
	public class QRData
	{
		private const char FIELD_SEPARATOR = ';';
		private const char KEY_SEPARATOR = ':';

		private const string KEY_MAC = "MAC";

		private const string ERROR_FIELD = "Label field '{0}' is not KEY:VALUE";
		private const string ERROR_NO_MAC = "The label has no MAC address";
		private const string ERROR_MAC = "Label MAC address '{0}' is not valid";

		/// <summary>
		/// MAC address of the board (XX:XX:XX:XX:XX:XX).
		/// </summary>
		public string MAC { get; }

		/// <summary>
		/// Bluetooth MAC address of the board, the one it is found by.
		/// </summary>
		public string BLEMac => MACUtils.CalculateBluetoothMAC(MAC);

		private QRData(string mac)
		{
			MAC = mac;
		}

		/// <summary>
		/// Reads the text of a label.
		/// </summary>
		/// <param name="text">Text of the label.</param>
		/// <returns>What the label tells.</returns>
		/// <exception cref="QRParsingException">If the text is not a board label.</exception>
		public static QRData FromString(string text)
		{
			Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (string field in (text ?? "").Split(new[] { FIELD_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries))
			{
				int separator = field.IndexOf(KEY_SEPARATOR);
				if (separator <= 0)
					throw new QRParsingException(string.Format(ERROR_FIELD, field.Trim()));
				fields[field.Substring(0, separator).Trim()] = field.Substring(separator + 1).Trim();
			}

			if (!fields.TryGetValue(KEY_MAC, out string mac))
				throw new QRParsingException(ERROR_NO_MAC);
			// Without separators, a MAC must be exactly twelve digits before it is put in pairs.
			string beautified = mac.Length == 12 ? MACUtils.BeautifyMAC(mac) : mac;
			if (!new MACValidator().Validate(beautified))
				throw new QRParsingException(string.Format(ERROR_MAC, mac));

			return new QRData(beautified.ToUpperInvariant());
		}
	}
}
