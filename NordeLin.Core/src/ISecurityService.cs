/*
 * Produces random values: alphanumeric strings, sixteen characters long unless told otherwise, and
 * unsigned 32-bit integers.
 */
using System;

namespace NordeLin.Core
{
    /// <summary>
    /// Random values.
    /// </summary>
    public interface ISecurityService
    {
        string GenerateRandomAlphanumericString(int numberOfCharacters = 16);

        UInt32 GenerateRandomUInt32(UInt32 minValue, UInt32 maxValue);

        UInt32 GenerateRandomUInt32();
    }
}
