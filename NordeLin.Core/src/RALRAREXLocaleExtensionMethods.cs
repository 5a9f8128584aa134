/*
 * Builds a string resource key from a locale value and looks up the localized display name for
 * that locale.
 */
using NordeLin.Library.Core;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    public static class RALRAREXLocaleExtensionMethods
    {
        public static string ToResourceKey(this RALRAREXLocale locale)
        {
            // The key is the lower-cased enum member name with a prefix, so a member named EnGb
            // gives "language_country_engb".
            return $"language_country_{locale.ToString().ToLower()}";
        }

        public static string ToLocalizedName(this RALRAREXLocale locale)
        {
            return NMResources.GetString(locale.ToResourceKey());
        }
    }
}
