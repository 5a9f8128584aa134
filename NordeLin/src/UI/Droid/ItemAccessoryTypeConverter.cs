/*
 * Maps an accessory type to a view visibility, so each accessory view bound with it shows only for
 * its matching type. The converter parameter names the view asking: "switch", "textandarrow" or
 * "notification".
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;
using Android.Views;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
	public class ItemAccessoryTypeConverter : MvxValueConverter<CameraDetailSetting.AccessoryType, ViewStates>
	{
		private const string SwitchParameter = "switch";
		private const string TextAndArrowParameter = "textandarrow";
		private const string NotificationParameter = "notification";
		protected override ViewStates Convert(CameraDetailSetting.AccessoryType value, Type targetType, object parameter, CultureInfo culture)
		{
			if (parameter.Equals(SwitchParameter))
			{
				if (value == CameraDetailSetting.AccessoryType.Switch)
					return ViewStates.Visible;

				return ViewStates.Gone;
			}

			// The text-and-arrow view shows only when the type is AccessoryType.None.
			if (parameter.Equals(TextAndArrowParameter))
			{
				if (value == CameraDetailSetting.AccessoryType.None)
					return ViewStates.Visible;

				return ViewStates.Gone;
			}

			if (parameter.Equals(NotificationParameter))
			{
				if (value == CameraDetailSetting.AccessoryType.Notification)
					return ViewStates.Visible;

				return ViewStates.Gone;
			}

			// A parameter that matches none of the three exact strings hides the view.
			return ViewStates.Gone;
		}
	}
}
