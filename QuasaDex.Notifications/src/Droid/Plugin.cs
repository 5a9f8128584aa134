/*
 * Registers the plugin's Android services in the MvvmCross container when the plugin loads.
 * Several interface groups share one lazily built object. Each group is backed by a single
 * MvxLazySingletonCreator, so resolving any interface in the group builds the object once and
 * hands the same object to the group's other interfaces.
 */
using MvvmCross.Platform;
using MvvmCross.Platform.IoC;
using MvvmCross.Platform.Plugins;
using QuasaDex.Core.Droid;
using QuasaDex.Notifications.Core;
using QuasaDex.Notifications.Core.LocalNotifications;
using QuasaDex.Notifications.Core.PushNotifications;
using QuasaDex.Notifications.Droid.LocalNotifications;
using QuasaDex.Notifications.Droid.PushNotifications;

namespace QuasaDex.Notifications.Droid
{
    public class Plugin
      : IMvxPlugin
    {
        public void Load()
        {
            // One configuration object answers both the shared and the Android-specific
            // configuration interfaces, so settings written through one interface are read back
            // through the other.
            MvxLazySingletonCreator configurationServiceCreator = new MvxLazySingletonCreator(typeof(NMNotificationConfigurationServiceAndroid));

            // QuasaDex.Notifications.Core
            Mvx.LazyConstructAndRegisterSingleton<INMNotificationConfigurationService>(() => configurationServiceCreator.Instance as INMNotificationConfigurationService);
            Mvx.LazyConstructAndRegisterSingleton<INMNotificationConfigurationServiceAndroid>(() => configurationServiceCreator.Instance as INMNotificationConfigurationServiceAndroid);

            // QuasaDex.Notifications.Core.LocalNotifications
            Mvx.LazyConstructAndRegisterSingleton<INMLocalNotificationInfoDataService, NMLocalNotificationInfoDataService>();
            // This is registered as a type rather than a singleton, so each resolve creates a new
            // local notification service.
            Mvx.RegisterType<INMLocalNotificationService, NMLocalNotificationService>();

            // QuasaDex.Notifications.Core.PushNotifications
            Mvx.LazyConstructAndRegisterSingleton<INMPushBackendService, NMFirebasePushBackendService>();
            // The push notification service instance is shared between its core interface and the
            // Android interface registered below.
            MvxLazySingletonCreator pushNotificationServiceCreator = new MvxLazySingletonCreator(typeof(NMPushNotificationService));
            Mvx.LazyConstructAndRegisterSingleton<INMPushNotificationService>(() => pushNotificationServiceCreator.Instance as INMPushNotificationService);

            // QuasaDex.Notifications.Droid.PushNotifications
            Mvx.LazyConstructAndRegisterSingleton<INMPushNotificationServiceAndroid>(() => pushNotificationServiceCreator.Instance as INMPushNotificationServiceAndroid);

            // Both payload converter interfaces resolve to this one Firebase converter instance.
            MvxLazySingletonCreator pushPayloadConverterCreator = new MvxLazySingletonCreator(typeof(NMFirebasePushPayloadConverterService));
            Mvx.LazyConstructAndRegisterSingleton<INMPushPayloadConverterServiceAndroid>(() => pushPayloadConverterCreator.Instance as INMPushPayloadConverterServiceAndroid);
            Mvx.LazyConstructAndRegisterSingleton<INMPushPayloadConverterServiceAndroidEx>(() => pushPayloadConverterCreator.Instance as INMPushPayloadConverterServiceAndroidEx);
        }
    }
}
