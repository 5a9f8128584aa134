namespace NordeLin.Core
{
    /// <summary>
    /// A row of a camera's detail settings; its accessory is a switch, a notification or none.
    /// </summary>
    public class CameraDetailSetting
    {
        public enum AccessoryType
        {
            Switch,
            None,
            Notification
        }
    }
}
