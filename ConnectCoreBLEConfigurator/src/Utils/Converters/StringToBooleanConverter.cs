using System;
using System.Globalization;
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.Utils.Converters
{
	/// <summary>
	/// This class converts the text "true" or "false" of a setting to a boolean and back.
	/// </summary>
	class StringToBooleanConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return bool.TryParse(value as string, out bool result) && result;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return ((bool)value).ToString().ToLower();
		}
	}
}
