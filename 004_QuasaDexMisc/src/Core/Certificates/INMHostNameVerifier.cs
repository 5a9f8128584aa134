using System.Collections.Generic;

namespace QuasaDex.Misc.Core.Certificates
{
    public interface INMHostNameVerifier
    {
        bool MatchHostnameToCertificate(string hostname, object certificate);
        bool MatchHostnameToPattern(string hostname, IList<string> patterns);
        bool MatchHostnameToPattern(string hostname, string pattern);
    }
}
