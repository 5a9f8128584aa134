/*
 * Declares the ProtocolSupportState enum, which has no named members.
 */
namespace NordeLin.Core.Enums
{
    public enum ProtocolSupportState
    {
    }
}
