/*
 * Gives the device's language; the abstract base adds the country, which is not part of the
 * interface.
 */
namespace NordeLin.Core
{
    /// <summary>
    /// The device's language.
    /// </summary>
    public interface INMDeviceCultureInfoService
    {
        string DeviceLanguage { get; }
    }

    public abstract class AbstractNMDeviceCultureInfoService : INMDeviceCultureInfoService
    {
        public abstract string DeviceLanguage { get; }

        public abstract string DeviceCountry { get; }
    }
}
