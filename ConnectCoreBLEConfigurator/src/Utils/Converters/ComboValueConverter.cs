using System;
using System.Globalization;
using ConnectCoreBLEConfigurator.Models;
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.Utils.Converters
{
	/// <summary>
	/// This class converts combo setting values.
	/// </summary>
	class ComboValueConverter : IValueConverter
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
			// The binding parameter must be the Picker whose BindingContext is a ComboSetting.
			// Values maps stored keys to display texts, and the key is trimmed before lookup.
			string key = (string)value;
			return ((parameter as Picker).BindingContext as ComboSetting).Values[key.Trim()];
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
			ComboSetting setting = (parameter as Picker).BindingContext as ComboSetting;
			// Returns the first key whose trimmed display text equals the selection, or null when
			// none matches.
			foreach (string key in setting.Values.Keys)
			{
				if (setting.Values[key].Trim().Equals(valueText))
					return key;
			}

            return null;
		}
	}
}
