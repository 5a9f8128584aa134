/*
 * Reports which NMPlatform the device runs on; form factors are phone or tablet.
 */
namespace QuasaDex.Misc.Core.Device
{
    public enum NMFormFactor
    {
        Phone,
        Tablet
    }

    public interface INMDeviceInfoService
    {
        NMPlatform Platform { get; }
    }
}
