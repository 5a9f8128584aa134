/*
 * Declares the PlayEventMessageType enum in the core namespace.
 */
namespace NordeLin.Core
{
    public enum PlayEventMessageType
    {
    }
}
