/*
 * Checks a challenge response by hashing wifiConfigToken + mac + qrRnd with SHA-256 and comparing
 * the Base64 form of the hash with qrResp.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using NordeLin.Core;

namespace NordeLin.Shared
{
	public class ResponseChallengeValidationService : IResponseChallengeValidationService
	{
		public bool ValidateResponseChallenge(string qrRnd, string qrResp, string wifiConfigToken, string mac)
		{
			var stringToHash = wifiConfigToken + mac + qrRnd;
			// ASCIIEncoding replaces any non-ASCII character with '?' before hashing.
			var strToHashBytes = new ASCIIEncoding().GetBytes(stringToHash);
			var generatedHash = Convert.ToBase64String(ComputeSHA256Hash(strToHashBytes));

			// The comparison is an exact, case-sensitive string match.
			return generatedHash == qrResp;
		}

		private byte[] ComputeSHA256Hash(byte[] bytes)
		{
			using (var sha = SHA256.Create())
			{
				return sha.ComputeHash(bytes);
			}
		}
	}
}
