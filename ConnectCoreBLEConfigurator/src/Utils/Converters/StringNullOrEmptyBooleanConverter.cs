using System;
using System.Globalization;
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.Utils.Converters
{
	/// <summary>
	/// This class converts a string to true when it has any text.
	/// </summary>
	class StringNullOrEmptyBooleanConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return !string.IsNullOrEmpty(value as string);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
