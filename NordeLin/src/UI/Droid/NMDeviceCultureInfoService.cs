/*
 * Reports the device locale's language, narrowed to six supported codes, and the locale's country
 * unchanged.
 */
using Java.Util;
using System;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    public class NMDeviceCultureInfoService : AbstractNMDeviceCultureInfoService
    {
        private string[] availableLanguages = { Java.Util.Locale.English.Language, Java.Util.Locale.French.Language, Java.Util.Locale.German.Language, "nl", "es", Java.Util.Locale.Italian.Language };

        
        public override string DeviceLanguage
        {
            get
            {
                var language = Locale.Default.Language;

                // Any language outside the list falls back to English; a device set to "pt" gets
                // "en".
                return Array.IndexOf(availableLanguages, language) > -1 ? language : Java.Util.Locale.English.Language;
            }
        }

        public override string DeviceCountry { get { return Locale.Default.Country; } }
    }
}
