/*
 * Provides SHA-256 hashing plus random strings and UInt32 values, all drawing on one
 * RNGCryptoServiceProvider kept for the service's lifetime.
 */
using NordeLin.Core;
using System;
using System.Security.Cryptography;
using System.Text;
using SystemDiagnostics = System.Diagnostics;
using Debug = System.Diagnostics.Debug;

namespace NordeLin.Shared
{
	public class SecurityService : ISecurityService
	{
		private readonly RNGCryptoServiceProvider _cryptoServiceProvider;

		public SecurityService()
		{
			_cryptoServiceProvider = new RNGCryptoServiceProvider();
		}

		public byte[] HashSha256(byte[] data)
		{
			using (var sha256 = new SHA256Managed())
			{
				return sha256.ComputeHash(data);
			}
		}

		public string GenerateRandomString(int length, string allowedCharacters)
		{
			if (string.IsNullOrEmpty(allowedCharacters))
			{
				throw new ArgumentException("The allowedCharacters must not be null or empty");
			}

			// Each random byte (0–255) indexes the alphabet directly, so an alphabet longer than
			// 256 characters could not be fully reached.
			if (allowedCharacters.Length > 256)
			{
				string error = String.Format("The allowedCharacters length must be less than or equal to {0}", 256);
				throw new ArgumentException(error);
			}

			StringBuilder result = new StringBuilder();
			var oneByte = new byte[1];

			// Bytes at or above the alphabet length are discarded so each character stays equally
			// likely; with 62 characters about 62 of 256 bytes are kept, roughly 4 bytes per
			// character. A length of zero or less returns an empty string.
			while (result.Length < length)
			{
				_cryptoServiceProvider.GetBytes(oneByte);
				var generatedByte = oneByte[0];

				if (generatedByte < allowedCharacters.Length)
				{
					result.Append(allowedCharacters[generatedByte]);
				}
			}

			return result.ToString();
		}

		public string GenerateRandomAlphanumericString(int numberOfCharacters = 16)
		{
			// 26 upper-case letters, 26 lower-case letters and 10 digits give 62 characters.
			String allowedCharacters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
			return GenerateRandomString(numberOfCharacters, allowedCharacters);
		}

		public UInt32 GenerateRandomUInt32(UInt32 minValue, UInt32 maxValue)
		{
			if (minValue > maxValue)
			{
				throw new ArgumentOutOfRangeException();
			}

			return GetUInt32(minValue, maxValue);
		}

		public UInt32 GenerateRandomUInt32()
		{
			return GetUInt32();
		}

		private UInt32 GetUInt32(UInt32 minValue = UInt32.MinValue, UInt32 maxValue = UInt32.MaxValue)
		{
			var randomBuffer = new byte[4];
			_cryptoServiceProvider.GetBytes(randomBuffer);

			var result = BitConverter.ToUInt32(randomBuffer, 0);
			var diff = maxValue - minValue;
			// When the bounds are equal, minValue is returned and the random bytes are not used.
			if (diff == 0)
			{
				return minValue;
			}
			// The remainder lies in 0..diff-1, so the result lies in minValue..maxValue-1; for
			// example, min 10 and max 20 give 10 to 19, and the parameterless call gives 0 to
			// UInt32.MaxValue-1.
			return (result % diff) + minValue;
		}
	}
}
