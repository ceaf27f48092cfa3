using System;
using System.Globalization;
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.Utils.Converters
{
	/// <summary>
	/// This class converts an integer to true when it is not zero.
	/// </summary>
	class IntegerToBooleanConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return System.Convert.ToInt32(value) != 0;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
