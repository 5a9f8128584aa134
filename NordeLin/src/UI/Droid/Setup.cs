/*
 * Configures MvvmCross on Android for the app through overrides that the base setup calls. It
 * supplies the App, a custom view presenter with hint handlers, a custom views container, a
 * logging trace, the platform services and custom binding targets. Most services are lazy
 * singletons, built on first resolve.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Platform;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;
using NordeLin.Core;
using NordeLin.Library.Core;
using NordeLin.Shared;
using NordeLin.UI.Droid.Audio;
using QuasaDex.Notifications.Core.PushNotifications;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// Joins the app to Android: the app, its presenter and views container, its platform services
    /// and its target bindings. Its value converters are found by name.
    /// </summary>
    public class Setup : MvxAndroidSetup
    {
        public Setup(Context applicationContext) : base(applicationContext)
        {
        }

        protected override IMvxApplication CreateApp()
        {
            return new App();
        }

        protected override IMvxAndroidViewPresenter CreateViewPresenter()
        {
            // MvxBindablePagerAdapter casts the resolved IMvxAndroidViewPresenter to
            // NMSupportFragmentHostsSupportingPresenter, so if this presenter falls outside that
            // hierarchy, creating pager pages throws.
            var presenter = new IxdalinCamAndroidViewPresenter();
            // Both the pop-to-root hint and the close-modal-to-root hint map to the same
            // CloseToRoot call, so the presenter handles them identically.
            presenter.AddPresentationHintHandler<NMCloseToViewModelPresentationHint>(hint => presenter.CloseToViewModel(hint.ViewModelType));
            presenter.AddPresentationHintHandler<NMPopViewModelToRootPresentationHint>(hint => presenter.CloseToRoot());
            presenter.AddPresentationHintHandler<NMCloseModalToRootPresentationHint>(hint => presenter.CloseToRoot());
            return presenter;
        }

        protected override MvxAndroidViewsContainer CreateViewsContainer(Context applicationContext)
        {
            return new IxdalinCamAndroidViewsContainer(applicationContext);
        }

        protected override IMvxTrace CreateDebugTrace()
        {
            // The LoggingService keeps the base console trace as ConsoleTrace. It is registered as
            // ILoggingService and also returned as the debug trace, so one instance fills both
            // roles.
            var loggingService = new LoggingService { ConsoleTrace = base.CreateDebugTrace() };
            Mvx.RegisterSingleton<ILoggingService>(loggingService);
            return loggingService;
        }

        protected override void InitializePlatformServices()
        {
            // Each lazy registration builds its service on first resolve and fills constructor
            // dependencies from the container. For example, PlatformPermissionService receives the
            // NativeRuntimePermissionsService registered above.
            Mvx.LazyConstructAndRegisterSingleton<IConfigurationService, ConfigurationService>();
            Mvx.LazyConstructAndRegisterSingleton<INMDeviceCultureInfoService, NMDeviceCultureInfoService>();
            Mvx.LazyConstructAndRegisterSingleton<IAppSettingsService, AndroidAppSettingsService>();
            Mvx.LazyConstructAndRegisterSingleton<IAppGroupFileStoreService, AppGroupFileStoreService>();
            Mvx.LazyConstructAndRegisterSingleton<ICarrierInfoService, CarrierInfoService>();
            Mvx.LazyConstructAndRegisterSingleton<IDeviceAutoLockService, DeviceAutoLockService>();
            Mvx.LazyConstructAndRegisterSingleton<IEnhancedAlertService, EnhancedAlertService>();
            Mvx.LazyConstructAndRegisterSingleton<ILocationService, LocationService>();
            Mvx.LazyConstructAndRegisterSingleton<INMAppLaunchService, NMAppLaunchService>();
            Mvx.LazyConstructAndRegisterSingleton<INMDeviceDisplayService, NMDeviceDisplayService>();
            Mvx.LazyConstructAndRegisterSingleton<INativeRuntimePermissionsService, NativeRuntimePermissionsService>();
            Mvx.LazyConstructAndRegisterSingleton<IPlatformPermissionService, PlatformPermissionService>();
            Mvx.LazyConstructAndRegisterSingleton<ITimeZoneDataService, TimeZoneDataService>();
            Mvx.LazyConstructAndRegisterSingleton<IMediaPlayerBufferingStrategy, MediaPlayerBufferingStrategy>();
            Mvx.LazyConstructAndRegisterSingleton<IPlayerConfigurationService, PlayerConfigurationService>();
            Mvx.LazyConstructAndRegisterSingleton<IServicePointManagerConfigurationService, ServicePointManagerConfigurationService>();
            // Resolving here forces the service to be built at once, so ApplyConfiguration runs
            // during setup, before the remaining services are registered.
            Mvx.Resolve<IServicePointManagerConfigurationService>().ApplyConfiguration();
            Mvx.LazyConstructAndRegisterSingleton<ICleanupSharedFilesService, CleanupSharedFilesService>();
            Mvx.LazyConstructAndRegisterSingleton<IQRCodeGenerator, QRCodeGenerator>();
            Mvx.LazyConstructAndRegisterSingleton<ISecurityService, SecurityService>();
            Mvx.LazyConstructAndRegisterSingleton<IResponseChallengeValidationService, ResponseChallengeValidationService>();
            Mvx.LazyConstructAndRegisterSingleton<ICameraAutoDetectService, CameraAutoDetectService>();
            // RegisterType, not a singleton: every resolve creates a new
            // TcpClientBasedTcpSocketOutputService.
            Mvx.RegisterType<ITcpSocketOutputService, TcpClientBasedTcpSocketOutputService>();
            Mvx.LazyConstructAndRegisterSingleton<ILocalCameraConnectionSslSessionCacheService, LocalCameraConnectionSslSessionCacheService>();
            Mvx.LazyConstructAndRegisterSingleton<ISslSocketFactory, SslSocketFactory>();
            Mvx.LazyConstructAndRegisterSingleton<INMAudioRecorderService, AndroidAudioRecorderService>();
            Mvx.LazyConstructAndRegisterSingleton<ICameraAudioBackService, CameraAudioBackService>();
            // Registered under the concrete PushNotificationService and DialogService types rather
            // than interfaces, so consumers must resolve those class types.
            Mvx.LazyConstructAndRegisterSingleton<PushNotificationService, SafePushNotificationService>();
            Mvx.LazyConstructAndRegisterSingleton<IPushNotificationExceptionResolver, PushNotificationExceptionResolver>();
            Mvx.LazyConstructAndRegisterSingleton<DialogService, FragmentBasedDialogService>();
            Mvx.LazyConstructAndRegisterSingleton<IWidgetCameraListProcessService, WidgetCameraListProcessService>();
            Mvx.LazyConstructAndRegisterSingleton<IWidgetEventListProcessService, WidgetEventListProcessService>();
            Mvx.LazyConstructAndRegisterSingleton<IWidgetService, WidgetService>();
            // One ContactPickerService instance is registered under both interfaces. The activity
            // results that NordeLinActivity forwards through ITransformToActivityService therefore
            // reach the same object that serves IContactPickerService.
            var contactPickerService = new ContactPickerService();
            Mvx.RegisterSingleton<IContactPickerService>(contactPickerService);
            Mvx.RegisterSingleton<ITransformToActivityService>(contactPickerService);
        }

        protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            // Each entry names a view type and a target property name for use in layout bindings.
            // When the binding engine needs that target, the factory wraps the view in a custom
            // target binding.
            registry.RegisterCustomBindingFactory<TextView>("TextColor", view => new TextColorBinding(view));
            registry.RegisterCustomBindingFactory<TextView>("TextColorId", view => new TextColorIdBinding(view));
            registry.RegisterCustomBindingFactory<View>("BackgroundId", view => new BackgroundIdBinding(view));
            registry.RegisterCustomBindingFactory<SwitchCompat>("CheckedChanged", view => new SwitchCompatChangedBinding(view));
            registry.RegisterCustomBindingFactory<WifiInfoView>("Percent", view => new WifiInfoViewPercentBinding(view));
            registry.RegisterCustomBindingFactory<AudioPlayBackView>("AudioBackStatus", view => new AudioBackStatusBinding(view));
        }
    }
}
