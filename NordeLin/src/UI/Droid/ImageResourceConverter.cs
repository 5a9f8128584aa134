/*
 * Adds a "res:" prefix to a bound string; a null value yields just "res:".
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace NordeLin.UI.Droid
{
	public class ImageResourceConverter : MvxValueConverter<string, string>
	{
		protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
		{
			return "res:" + value;
		}
	}
}
