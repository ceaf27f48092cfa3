/*
 * A binding converter that shows the opposite of a boolean; it works one way only.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.Utils.Converters
{
	/// <summary>
	/// This class inverts a boolean value.
	/// </summary>
	class InvertBooleanConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A null or non-boolean value makes this cast throw.
			return !(bool)value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
