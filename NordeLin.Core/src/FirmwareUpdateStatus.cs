/*
 * Declares the FirmwareUpdateStatus enum, which defines no named values.
 */
namespace NordeLin.Core
{
    public enum FirmwareUpdateStatus
    {
    }
}
