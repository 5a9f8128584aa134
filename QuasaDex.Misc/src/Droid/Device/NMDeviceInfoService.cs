/*
 * Describes the Android device: platform, phone or tablet class, model, manufacturer, OS version
 * and a display name. Values come from the Android build constants, app resources and secure
 * settings, read afresh on each property access rather than cached. The form factor depends on the
 * shared configuration singleton, so setting IdentifySmallTabletsAsPhones changes later results.
 */
using System;
using Android.Content;
using Android.Provider;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid;
using QuasaDex.Misc.Core;
using QuasaDex.Misc.Core.Device;

namespace QuasaDex.Misc.Droid.Device
{
    public class NMDeviceInfoService : INMDeviceInfoService
    {
        public NMPlatform Platform
        {
            get
            {
                return NMPlatform.Android;
            }
        }

        public NMFormFactor FormFactor
        {
            get
            {
                // Each branch reads a different boolean resource; true from either means tablet,
                // false means phone.
                if (Mvx.Resolve<INMDeviceInfoConfigurationServiceAndroid>().IdentifySmallTabletsAsPhones)
                {
                    return Resources.GetBoolean(Resource.Boolean.NMDeviceInfoServiceIsTabletSmallTabletsAsPhones) ? NMFormFactor.Tablet : NMFormFactor.Phone;
                }
                else
                {
                    return Resources.GetBoolean(Resource.Boolean.NMDeviceInfoServiceIsTabletSmallTabletsAsTablets) ? NMFormFactor.Tablet : NMFormFactor.Phone;
                }
            }
        }

        public string Model
        {
            get
            {
                string manufacturer = Android.OS.Build.Manufacturer;
                string model = Android.OS.Build.Model;
                // The ordinal check is case-sensitive; e.g. manufacturer "Google" with model
                // "Pixel 5" gives "Google Pixel 5", while model "Google Pixel" is returned as is
                // so the name is not doubled.
                if (model.StartsWith(manufacturer, StringComparison.Ordinal))
                {
                    return model;
                }

                return manufacturer + " " + model;
            }
        }

        public string ModelManufacturerName
        {
            get
            {
                return Android.OS.Build.Manufacturer;
            }
        }

        public string OS
        {
            get
            {
                return "Android " + Android.OS.Build.VERSION.Release;
            }
        }

        public string OSName
        {
            get
            {
                return "Android";
            }
        }

        public string OSVersion
        {
            get
            {
                return Android.OS.Build.VERSION.Release;
            }
        }

        public string Name
        {
            get
            {
                // Any failure reading the setting is swallowed, and an empty or missing name also
                // falls back to Model.
                try
                {
                    var androidGlobals = Mvx.Resolve<IMvxAndroidGlobals>();
                    var context = androidGlobals.ApplicationContext;
                    var name = Settings.Secure.GetString(context.ContentResolver, "bluetooth_name");
                    if (!string.IsNullOrEmpty(name))
                    {
                        return name;
                    }
                }
                catch
                {
                    // ignored
                }

                return Model;
            }
        }

        /// <summary>
        /// Resolved through the MvvmCross globals on each access.
        /// </summary>
        private Android.Content.Res.Resources Resources
        {
            get
            {
                var androidGlobals = Mvx.Resolve<IMvxAndroidGlobals>();
                var context = androidGlobals.ApplicationContext;

                return context.Resources;
            }
        }
    }
}
