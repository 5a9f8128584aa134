/*
 * Messenger message carrying the new locale string, set at construction and read-only to receivers
 * afterward.
 */
using MvvmCross.Plugins.Messenger;

namespace NordeLin.Core
{
    public class LocaleLanguageChangedMessage : MvxMessage
    {
        public LocaleLanguageChangedMessage(object sender, string locale) : base(sender)
        {
            Locale = locale;
        }

        public string Locale
        {
            get;
            private set;
        }
    }
}
