/*
 * Encodes a string's UTF-8 bytes as Base64; for example, "hi" becomes "aGk=".
 */
using System;
using System.Text;

namespace NordeLin.Shared
{
	public static class StringExtensionMethods
	{
		public static string ToBase64String(this string plainText)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText));
		}
	}
}
