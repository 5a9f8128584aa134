using NordeLin.Shared;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// The time zones the app offers, with the one the device is set to.
    /// </summary>
    public class TimeZoneDataService : AbstractTimeZoneDataService
    {
        public override string CurrentDeviceTimeZone => Java.Util.TimeZone.Default.ID;
    }
}
