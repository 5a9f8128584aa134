/*
 * Stores typed values in an MvvmCross bundle's string dictionary and reads them back. Each
 * SaveData overload turns its value into a string, using invariant culture for numbers. Each
 * TryGet method reverses the conversion and reports false on a missing key or text that doesn't
 * parse. The Get methods wrap the TryGet methods and substitute a default value. DateTime and enum
 * values reuse the long and string paths, so each save and read pair must go through the matching
 * overloads.
 */
using System;
using System.Globalization;
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
    public static class IMvxBundleExtensionMethods
    {
        public static void SaveData(this IMvxBundle bundle, string key, string value)
        {
            bundle.Data[key] = value;
        }

        public static void SaveData(this IMvxBundle bundle, string key, bool value)
        {
            // bool.ToString gives "True" or "False", which bool.TryParse reads back regardless of
            // case.
            bundle.Data[key] = value.ToString();
        }

        public static void SaveData(this IMvxBundle bundle, string key, int value)
        {
            // Invariant culture keeps the text the same on every device, so TryGetIntData, which
            // also parses with invariant culture, reads it back.
            bundle.Data[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static void SaveData(this IMvxBundle bundle, string key, long value)
        {
            bundle.Data[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static void SaveData(this IMvxBundle bundle, string key, decimal value)
        {
            bundle.Data[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static void SaveData(this IMvxBundle bundle, string key, DateTime value)
        {
            // Only Ticks is saved through the long overload, so the DateTimeKind read back by
            // TryGetDateTimeData is Unspecified.
            bundle.SaveData(key, value.Ticks);
        }

        public static void SaveData(this IMvxBundle bundle, string key, Enum value)
        {
            // The enum is saved by its member name, which TryGetEnumData parses back; a flags
            // combination is saved as its comma-separated names.
            bundle.SaveData(key, value.ToString());
        }

        public static bool TryGetStringData(this IMvxBundle bundle, string key, out string result)
        {
            if (!bundle.Data.TryGetValue(key, out result))
            {
                // Resets the out value to null explicitly on a miss, so callers never read a
                // leftover value.
                result = null;
                return false;
            }
            return true;
        }

        public static bool TryGetBoolData(this IMvxBundle bundle, string key, out bool result)
        {
            // A missing key and text that isn't "true" or "false" both give false with a false
            // result.
            if (bundle.Data.TryGetValue(key, out var stringValue) && bool.TryParse(stringValue, out result))
            {
                return true;
            }
            result = false;
            return false;
        }

        public static bool TryGetIntData(this IMvxBundle bundle, string key, out int result)
        {
            // NumberStyles.Any also accepts grouping, currency and exponent forms, so "1,000"
            // parses as 1000 under invariant culture; values out of int range give false.
            if (bundle.Data.TryGetValue(key, out var stringValue) && int.TryParse(stringValue, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
            {
                return true;
            }
            result = 0;
            return false;
        }

        public static bool TryGetLongData(this IMvxBundle bundle, string key, out long result)
        {
            // Same parsing rules as the int reader, with the wider long range.
            if (bundle.Data.TryGetValue(key, out var stringValue) && long.TryParse(stringValue, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
            {
                return true;
            }
            result = 0;
            return false;
        }

        public static bool TryGetDecimalData(this IMvxBundle bundle, string key, out decimal result)
        {
            // Decimal parsing with the same invariant rules; text that overflows the decimal range
            // gives false.
            if (bundle.Data.TryGetValue(key, out var stringValue) && decimal.TryParse(stringValue, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
            {
                return true;
            }
            result = default;
            return false;
        }

        public static bool TryGetDateTimeData(this IMvxBundle bundle, string key, out DateTime result)
        {
            if (bundle.TryGetLongData(key, out var longValue))
            {
                // Builds the DateTime from stored ticks; the DateTime constructor throws if the
                // stored long is outside the valid tick range, for example a negative number.
                result = new DateTime(longValue);
                return true;
            }
            result = default;
            return false;
        }

        public static bool TryGetEnumData<TEnum>(this IMvxBundle bundle, string key, out TEnum result) where TEnum : struct
        {
            // Enum.TryParse is case-sensitive here and also accepts numeric text, even a number
            // with no named member.
            if (bundle.TryGetStringData(key, out var stringValue) && Enum.TryParse(stringValue, out result))
            {
                return true;
            }
            result = default;
            return false;
        }

        public static string GetStringData(this IMvxBundle bundle, string key, string defaultValue = null)
        {
            // Each Get method returns the supplied default whenever its TryGet counterpart fails,
            // so a missing key and unparseable text look the same to callers.
            return bundle.TryGetStringData(key, out var value) ? value : defaultValue;
        }

        public static bool GetBoolData(this IMvxBundle bundle, string key, bool defaultValue = false)
        {
            return bundle.TryGetBoolData(key, out var value) ? value : defaultValue;
        }

        public static int GetIntData(this IMvxBundle bundle, string key, int defaultValue = 0)
        {
            return bundle.TryGetIntData(key, out var value) ? value : defaultValue;
        }

        public static long GetLongData(this IMvxBundle bundle, string key, long defaultValue = 0)
        {
            return bundle.TryGetLongData(key, out var value) ? value : defaultValue;
        }

        public static decimal GetDecimalData(this IMvxBundle bundle, string key, decimal defaultValue = 0)
        {
            return bundle.TryGetDecimalData(key, out var value) ? value : defaultValue;
        }

        public static DateTime GetDateTimeData(this IMvxBundle bundle, string key, DateTime defaultValue = default)
        {
            return bundle.TryGetDateTimeData(key, out var value) ? value : defaultValue;
        }

        public static TEnum GetEnumData<TEnum>(this IMvxBundle bundle, string key, TEnum defaultValue = default) where TEnum : struct
        {
            return bundle.TryGetEnumData<TEnum>(key, out var value) ? value : defaultValue;
        }
    }
}
