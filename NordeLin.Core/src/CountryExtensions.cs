/*
 * Maps each supported Country to a flag emoji string and to a fixed phone number string, using one
 * switch per method. A country without a case in a switch gets an empty string rather than an
 * exception, so callers must treat empty as "not available".
 */
namespace NordeLin.Core
{
    public static class CountryExtensions
    {
        public static string ToUnicodeFlag(this Country country)
        {
            switch (country)
            {
                case Country.UK: return "🇬🇧";
                case Country.Germany: return "🇩🇪";
                case Country.Ireland: return "🇮🇪";
                case Country.Austria: return "🇦🇹";
                case Country.France: return "🇫🇷";
                // Empty rather than null, so the result can be shown or concatenated without a
                // null check.
                default: return string.Empty;
            }
        }

        public static string ToPhoneNumber(this Country country)
        {
            switch (country)
            {
                case Country.UK: return "0100 000 001";
                case Country.Germany: return "0100 000 002";
                case Country.Ireland: return "0100 000 003";
                case Country.Austria: return "0100 000 004";
                case Country.France: return "0100 000 003";
                default: return string.Empty;
            }
        }
    }
}
