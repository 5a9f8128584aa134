/*
 * Holds the setting that decides whether small tablets count as phones.
 */
namespace QuasaDex.Misc.Droid
{
    public interface INMDeviceInfoConfigurationServiceAndroid
    {
        bool IdentifySmallTabletsAsPhones { get; set; }
    }
}
