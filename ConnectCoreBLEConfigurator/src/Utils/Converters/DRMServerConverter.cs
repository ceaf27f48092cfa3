using System;
using System.Globalization;
using ConnectCoreBLEConfigurator.Models;
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.Utils.Converters
{
	/// <summary>
	/// This class converts DRM server names.
	/// </summary>
	class DRMServerConverter : IValueConverter
	{
		/// <summary>
		/// Converts the given value.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <param name="targetType">The target type.</param>
		/// <param name="parameter">The converter parameter.</param>
		/// <param name="culture">The culture information.</param>
		/// <returns>The converted value.</returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			string key = (string)value;
			// The stored server key is trimmed before lookup in the static DRMServer.Dictionary,
			// which holds the value shown for each key.
			return DRMServer.Dictionary[key.Trim()];
		}

		/// <summary>
		/// Converts back the value to the original value.
		/// </summary>
		/// <param name="value">The value to convert back.</param>
		/// <param name="targetType">The target type.</param>
		/// <param name="parameter">The converter parameter.</param>
		/// <param name="culture">The culture information.</param>
		/// <returns>The converted value.</returns>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			string valueText = (string)value;
			// Reverse lookup by trimmed display value. The first matching key wins, and null is
			// returned when nothing matches.
			foreach (string key in DRMServer.Dictionary.Keys)
			{
				if (DRMServer.Dictionary[key].Trim().Equals(valueText))
					return key;
			}

			return null;
		}
	}
}
