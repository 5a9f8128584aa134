// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System.Globalization;

namespace Java.Util
{
    public partial class Calendar : Java.Lang.Object
    {
        Calendar() { TimeInMillis = Lang.JavaSystem.CurrentTimeMillis(); }
        /// <summary>
        /// The zone is ignored here, whereas Java's Calendar.getInstance(TimeZone) sets the
        /// calendar to that zone.
        /// </summary>
        public static Calendar GetInstance(TimeZone zone) => new Calendar();
        public long TimeInMillis { get; set; }
    }

    public partial class TimeZone : Java.Lang.Object
    {
        TimeZone(string id) { ID = id; }
        public string ID { get; }
        public static TimeZone Default => new TimeZone(Android.Host.AndroidDevice.Current?.TimeZoneId ?? System.TimeZoneInfo.Local.Id);
        /// <summary>
        /// Any id is kept as given, while Java answers GMT for an id it does not know.
        /// </summary>
        public static TimeZone GetTimeZone(string id) => new TimeZone(id);
    }

    public sealed partial class Locale : Java.Lang.Object
    {
        public Locale(string language, string country) { Language = language; Country = country; }
        public string Language { get; }
        public string Country { get; }

        public static Locale English { get; } = new Locale("en", "");
        public static Locale French { get; } = new Locale("fr", "");
        public static Locale German { get; } = new Locale("de", "");
        public static Locale Italian { get; } = new Locale("it", "");

        public static Locale Default
        {
            get
            {
                var c = CultureInfo.CurrentCulture;
                if (c.Name.Length == 0) return new Locale("en", "US");
                var parts = c.Name.Split('-');
                return new Locale(parts[0], parts.Length > 1 ? parts[parts.Length - 1].ToUpperInvariant() : "");
            }
        }
    }
}
