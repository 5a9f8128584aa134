/*
 * Registers the Android implementations of the misc services with the MvvmCross container when the
 * plugin loads, and adds a custom target binding. Most services are registered as types, while
 * logging and the device info configuration are lazy singletons, so every resolver shares one
 * instance. Binding setup waits until the target binding factory registry exists, then maps the
 * Object binding name onto NMActionCallingBinding, which forwards each bound value into an
 * Action<object>.
 */
using System;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Platform.Plugins;
using QuasaDex.Misc.Core.Alerts;
using QuasaDex.Misc.Core.App;
using QuasaDex.Misc.Core.Backup;
using QuasaDex.Misc.Core.Certificates;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Misc.Core.Logging;
using QuasaDex.Misc.Core.Url;
using QuasaDex.Misc.Core.Version;
using QuasaDex.Misc.Droid.Alerts;
using QuasaDex.Misc.Droid.App;
using QuasaDex.Misc.Droid.Backup;
using QuasaDex.Misc.Droid.Device;
using QuasaDex.Misc.Droid.Url;
using QuasaDex.Misc.Shared.Certificates;

namespace QuasaDex.Misc.Droid
{
    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            // Each resolve of these interfaces constructs a new instance.
            MvvmCross.Platform.Mvx.RegisterType<INMAppInfoService, NMAppInfoService>();
            MvvmCross.Platform.Mvx.RegisterType<INMAlertService, NMAlertDialogAlertService>();
            MvvmCross.Platform.Mvx.RegisterType<INMBackupService, NMBackupService>();
            MvvmCross.Platform.Mvx.RegisterType<INMDeviceInfoService, NMDeviceInfoService>();
            MvvmCross.Platform.Mvx.RegisterType<INMUrlHelperService, NMUrlHelperService>();
            MvvmCross.Platform.Mvx.RegisterType<INMVersionService, NMVersionService>();
            MvvmCross.Platform.Mvx.RegisterType<INMHostNameVerifier, NMHostNameVerifier>();

            MvvmCross.Platform.Mvx.LazyConstructAndRegisterSingleton<IQuasaDexLoggingService, QuasaDexLoggingService>();
            // Kept as one shared instance so a value set on IdentifySmallTabletsAsPhones is seen
            // by every later FormFactor read.
            MvvmCross.Platform.Mvx.LazyConstructAndRegisterSingleton<INMDeviceInfoConfigurationServiceAndroid, NMDeviceInfoConfigurationServiceAndroid>();

            // Runs RegisterDefaultBindings once the registry is registered, so Load does not
            // depend on the binding layer being set up first.
            MvvmCross.Platform.Mvx.CallbackWhenRegistered<IMvxTargetBindingFactoryRegistry>(RegisterDefaultBindings);
        }

        private void RegisterDefaultBindings()
        {
            var factoryRegistry = MvvmCross.Platform.Mvx.Resolve<IMvxTargetBindingFactoryRegistry>();

            factoryRegistry.RegisterCustomBindingFactory<Action<object>>(NMBinding.Object, action =>
            {
                return new NMActionCallingBinding(action);
            });
        }
    }

    public class NMActionCallingBinding : MvvmCross.Binding.Bindings.Target.MvxTargetBinding
    {
        private Action<object> _target;

        public NMActionCallingBinding(Action<object> target) : base(target)
        {
            _target = target;
        }

        /// <summary>
        /// Each value pushed from the source calls the wrapped action with that value.
        /// </summary>
        public override void SetValue(object value)
        {
            this.Action.Invoke(value);
        }

        public override Type TargetType
        {
            get
            {
                return typeof(Action<object>);
            }
        }

        /// <summary>
        /// One-way: values flow from the view model into the action only.
        /// </summary>
        public override MvxBindingMode DefaultMode
        {
            get
            {
                return MvxBindingMode.OneWay;
            }
        }

        protected Action<object> Action
        {
            get
            {
                return _target;
            }
        }
    }

    public class NMDeviceInfoConfigurationServiceAndroid : INMDeviceInfoConfigurationServiceAndroid
    {
        public bool IdentifySmallTabletsAsPhones { get; set; }
    }
}
