/*
 * Checks that each silent push type constant maps to its SilentNotificationType, that an unknown
 * type such as "EVENT" gives None, and that the camera id passes through unchanged.
 */
using NordeLin.Core;
using Xunit;

namespace NordeLin.Tests
{
    public class SilentNotificationTests
    {
        [Theory]
        [InlineData(NotificationConstants.SilentNotificationTypeNotificationChange, SilentNotificationType.NotificationChange)]
        [InlineData(NotificationConstants.SilentNotificationTypePrivacyModeOn, SilentNotificationType.PrivacyMode)]
        [InlineData(NotificationConstants.SilentNotificationTypeIntrusionMute, SilentNotificationType.IntrusionAlarm)]
        [InlineData("EVENT", SilentNotificationType.None)]
        public void ASilentPushIsClassifiedByItsType(string type, SilentNotificationType classification)
        {
            var message = new SilentNotificationMessage(this, type, "cam-1");

            Assert.Equal((classification, "cam-1"), (message.SilentNotificationType, message.CameraId));
        }
    }
}
