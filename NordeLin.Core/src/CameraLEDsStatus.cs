/*
 * Declares the CameraLEDsStatus enum, which has no named members.
 */
namespace NordeLin.Core
{
    public enum CameraLEDsStatus
    {
    }
}
