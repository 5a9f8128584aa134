/*
 * Declares the EventDataUpdateAction enum, which defines no named values.
 */
namespace NordeLin.Core
{
    public enum EventDataUpdateAction
    {
    }
}
