/*
 * Builds the semicolon-delimited "wifi:" string encoded in a QR code, backslash-escaping only the
 * SSID and password and adding the challenge, scan id, token and a compact timestamp.
 */
using System;
using System.Collections.Generic;

namespace NordeLin.Core
{
    public class QRCodeDataService : IQRCodeDataService
    {
        /// <summary>
        /// Backslash comes first so that the backslashes added for later characters are not escaped
        /// again, for example a;b becomes a\;b.
        /// </summary>
        private static readonly IList<string> SpecialCharacters = new List<string> { "\\", ";", ":", ",", "'", "\"" };

        public string GetQRCodeConfigString(string ssidName, string password, string token, string scanId, string responseChallenge, DateTime dateTime)
        {
            var escapedName = EscapeValue(ssidName);
            var escapedPassword = EscapeValue(password); 
            var timestamp = dateTime.ToString("yyyyMMdd'T'HHmmss");

            return "wifi:S:" + escapedName + ";T:WPA2;P:" + escapedPassword + ";R:" + responseChallenge + ";ID:" + scanId + ";CT0:" + token + ";DT:" + timestamp + ";;";
        }

        private static string EscapeValue(string inputValue)
        {
            foreach (var specialCharacter in SpecialCharacters)
                inputValue = inputValue.Replace(specialCharacter, "\\"+specialCharacter);

            return inputValue;
        }
    }
}
