/*
 * Extends the payload converter so it also reads a collapse id from a remote message as a Guid.
 */
namespace QuasaDex.Notifications.Droid.PushNotifications
{
    using Firebase.Messaging;
    using System;

    public interface INMPushPayloadConverterServiceAndroidEx : INMPushPayloadConverterServiceAndroid
    {
        Guid GetCollapseIdFromRemoteMessage(RemoteMessage message);
    }
}
