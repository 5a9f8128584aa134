using QuasaDex.Misc.Core.Certificates;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace QuasaDex.Misc.Shared.Certificates
{
    public class NMHostNameVerifier : INMHostNameVerifier
    {
#pragma warning disable 1591

        private const string X509SubjectAlternativeNamesExtensionOid = "2.5.29.17";

        /// <summary>
        /// Takes the first "CN=" value in the subject string, up to the next comma.
        /// </summary>
        readonly Regex cnRegex = new Regex(@"CN\s*=\s*([^,]*)", RegexOptions.CultureInvariant | RegexOptions.Singleline | RegexOptions.Compiled);
        readonly Regex subjectAlternativeNameEntryRegex = new Regex(@"^DNS(?: Name\s*=|:)\s*(.*)$", RegexOptions.CultureInvariant | RegexOptions.Singleline | RegexOptions.Compiled);

        /// <summary>
        /// Accepts only X509Certificate or a subclass. Any other type, null included, throws
        /// ArgumentException.
        /// </summary>
        public bool MatchHostnameToCertificate(string hostname, object certificate)
        {
            if (certificate is X509Certificate)
            {
                return this.MatchHostnameToCertificate(hostname, (X509Certificate) certificate);
            }
            else
            {
                throw new ArgumentException("Illegal argument. Parameter certificate has to be of type System.Security.Cryptography.X509Certificates.X509Certificate.", "certificate");
            }
        }
        
        private bool MatchHostnameToCertificate(string hostname, X509Certificate certificate)
        {
            // Wrapping in X509Certificate2 gives access to the extensions, which X509Certificate
            // lacks.
            X509Certificate2 cert2 = new X509Certificate2(certificate);
            // Extract subject alternative entries
            string san = cert2.Extensions.Cast<X509Extension>()
                .Where(ext => String.Equals(ext.Oid.Value, X509SubjectAlternativeNamesExtensionOid))
                .Select(ext => new AsnEncodedData(ext.Oid, ext.RawData))
                .Select(asn => asn.Format(true))
                .FirstOrDefault();


            var sanEntries = new List<string>();

            // Add host name from certificate subject
            string subject = certificate.Subject;
            // With no CN the group is empty and an empty pattern is still added.
            var commonName = cnRegex.Match(subject).Groups[1].Value;
            sanEntries.Add(commonName);


            // Add host names from certificate subject alternative name entries
            if (!string.IsNullOrEmpty(san))
            {
                // Format(true) puts each entry on its own line ("DNS Name=x"), or, on Linux, all on
                // one line ("DNS:x, DNS:y"). Empty pieces from the "\r\n" split are dropped.
                var entries = san.Split(new[] { "\n", "\r", "\r\n", ", " }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var entry in entries)
                {
                    // Only "DNS Name=" or "DNS:" entries count, so other alternative name kinds never
                    // become patterns.
                    var m = subjectAlternativeNameEntryRegex.Match(entry);
                    if (m.Success)
                    {
                        var dns = m.Groups[1].Value;
                        sanEntries.Add(dns);
                    }
                }
            }

            return MatchHostnameToPattern(hostname, sanEntries);
        }

        /// <summary>
        /// The host matches if any one pattern matches. An empty list gives false.
        /// </summary>
        public bool MatchHostnameToPattern(string hostname, IList<string> patterns)
        {
            foreach (var pattern in patterns)
            {
                if (this.MatchHostnameToPattern(hostname, pattern))
                {
                    return true;
                }
            }
            return false;
        }

        public bool MatchHostnameToPattern(string hostname, string pattern)
        {
            // Check if the pattern contains a wildcard char
            int index = pattern.IndexOf('*');
            // No wildcard char -> simple compare
            if (index == -1)
            {
                // The comparison ignores case and uses invariant culture, so host matching does
                // not depend on the device locale.
                return string.Compare(hostname, pattern, true, CultureInfo.InvariantCulture) == 0;
            }

            // There is a wildcard char, so the next char of the pattern has to be a '.'
            if (index != (pattern.Length - 1)
                && pattern[index + 1] != '.')
            {
                return false;
            }

            // Only one wildcard char is allowed -> search for another wildcard char
            if (pattern.IndexOf('*', index + 1) != -1)
            {
                return false;
            }

            // Extract value after wildcard char, e.g. '.domain.org'
            string wildCardPostfix = pattern.Substring(index + 1);
            // Length of the part of the hostname that the wildcard and its prefix have to cover
            int wildCardPostfixLengthDifference = hostname.Length - wildCardPostfix.Length;
            // The wildcard has to replace at least one char
            if (wildCardPostfixLengthDifference <= 0)
            {
                // The wildcard must cover at least one character: for "test.domain.org" (15 chars)
                // and the postfix ".domain.org" (11 chars) the difference is 4, but a host equal
                // to the postfix gives 0 and is rejected.
                return false;
            }
            // Compare wild card value to hostname, e.g. *.domain.org and hostname is test.domain.org, than wildCardPostfix is '.domain.org', 
            // so we test if test.domain.org has the '.domain.org' at the end (EndsWith)
            if (string.Compare(hostname, wildCardPostfixLengthDifference, wildCardPostfix, 0, wildCardPostfix.Length, true, CultureInfo.InvariantCulture) != 0)
            {
                return false;
            }


            // Pattern starts with the wildcard: the wildcard may only replace a single label
            if (index == 0)
            {
                var subDomainIndex = hostname.IndexOf('.');
                // Hostname without a dot
                if (subDomainIndex == -1)
                {
                    return true;
                }
                // The first dot must be where the postfix begins, so the wildcard spans one label.
                // "test.domain.org" has its dot at 4, 4 >= 4, so it matches; "a.test.domain.org"
                // has its dot at 1, so it does not.
                if (subDomainIndex >= hostname.Length - wildCardPostfix.Length)
                {
                    // first dot of the hostname is where the postfix starts
                    return true;
                }
                // no matching
                return false;

            }
            // compare wildcard value to hostname
            string wildcardPrefix = pattern.Substring(0, index);
            // The pattern text before '*' must match the start of the host name, ignoring case.
            if (string.Compare(hostname, 0, wildcardPrefix, 0, wildcardPrefix.Length, true, CultureInfo.InvariantCulture) != 0)
            {
                // een wildcard prefix en de hostname kloppen niet
                return false;
            }

            // The wildcard may only replace a single label, so no '.' may follow the prefix before the postfix starts
            int indexDot = hostname.IndexOf('.', wildcardPrefix.Length);
            if (indexDot == -1)
            {
                return true;
            }
            return indexDot >= wildCardPostfixLengthDifference;
        }
#pragma warning restore 1591
    }
}
