// Part of the working replacement for MvvmCross 5 (written from the project's callers): Android views and navigation.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Droid.Platform;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Droid;
using Newtonsoft.Json;

namespace MvvmCross.Droid.Views
{
    /// <summary>Maps each view model to its activity by the XViewModel / XView name rule, else by the type of the activity's ViewModel, and carries the request in the intent.</summary>
    public class MvxAndroidViewsContainer
    {
        private const string ExtraRequest = "MvxLaunchData";
        private readonly Context _applicationContext;

        public MvxAndroidViewsContainer(Context applicationContext)
        {
            _applicationContext = applicationContext;
        }

        public Type GetViewType(Type viewModelType)
        {
            var viewName = viewModelType.Name.Substring(0, viewModelType.Name.Length - "Model".Length);
            var activities = Mvx.Resolve<IMvxAndroidGlobals>().ExecutableAssembly.GetTypes().Where(t => typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract).ToList();
            return activities.FirstOrDefault(t => t.Name == viewName)
                ?? activities.FirstOrDefault(t => t.GetProperties().FirstOrDefault(p => p.Name == "ViewModel")?.PropertyType == viewModelType)
                ?? throw new InvalidOperationException("No view found for " + viewModelType.Name);
        }

        public Intent GetIntentFor(MvxViewModelRequest request)
        {
            var intent = new Intent(_applicationContext, GetViewType(request.ViewModelType));
            intent.PutExtra(ExtraRequest, JsonConvert.SerializeObject(new LaunchData
            {
                Type = request.ViewModelType.AssemblyQualifiedName,
                Parameters = request.ParameterValues,
                Presentation = request.PresentationValues
            }));
            intent.AddFlags(ActivityFlags.NewTask);
            AdjustIntentForPresentation(intent, request);
            return intent;
        }

        protected virtual void AdjustIntentForPresentation(Intent intent, MvxViewModelRequest request)
        {
        }

        public MvxViewModelRequest GetRequestFromIntent(Intent intent)
        {
            var text = intent?.GetStringExtra(ExtraRequest);
            if (text == null)
                return null;
            var data = JsonConvert.DeserializeObject<LaunchData>(text);
            return new MvxViewModelRequest(Type.GetType(data.Type), new MvxBundle(data.Parameters), new MvxBundle(data.Presentation));
        }

        private class LaunchData
        {
            public string Type { get; set; }
            public IDictionary<string, string> Parameters { get; set; }
            public IDictionary<string, string> Presentation { get; set; }
        }
    }

    public interface IMvxAndroidViewPresenter
    {
        void Show(MvxViewModelRequest request);
        void ChangePresentation(MvxPresentationHint hint);
    }

    public class MvxAndroidViewPresenter : IMvxAndroidViewPresenter
    {
        protected Activity Activity => AndroidDevice.Current.TopActivity;

        public virtual void Show(MvxViewModelRequest request) => Show(Mvx.Resolve<MvxAndroidViewsContainer>().GetIntentFor(request));

        protected virtual void Show(Intent intent)
        {
            if (Activity != null)
                Activity.StartActivity(intent);
            else
                Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext.StartActivity(intent);
        }

        private readonly Dictionary<Type, Func<MvxPresentationHint, bool>> _hintHandlers = new Dictionary<Type, Func<MvxPresentationHint, bool>>();

        public void AddPresentationHintHandler<THint>(Func<THint, bool> action) where THint : MvxPresentationHint
            => _hintHandlers[typeof(THint)] = hint => action((THint)hint);

        /// <summary>The handler added for the hint's own type, else for its nearest base type.</summary>
        public void ChangePresentation(MvxPresentationHint hint)
        {
            // Base types of the hint are searched, and the handler's result is ignored, so a found
            // handler always ends the call; MvvmCross looks up only the hint's exact type and goes
            // on to the close step when the handler returns false.
            for (var type = hint.GetType(); type != null; type = type.BaseType)
                if (_hintHandlers.TryGetValue(type, out var handler))
                {
                    handler(hint);
                    return;
                }
            if (hint is MvxClosePresentationHint close)
                Close(close.ViewModelToClose);
        }

        /// <summary>
        /// Finishes the newest matching MvxActivity anywhere in the stack, and does nothing if none
        /// matches; MvvmCross closes only when the top activity shows that view model, and
        /// otherwise traces a warning.
        /// </summary>
        private static void Close(IMvxViewModel viewModel)
            => AndroidDevice.Current.Activities.OfType<MvxActivity>().LastOrDefault(v => v.ViewModel == viewModel)?.Finish();
    }

    public class MvxAndroidViewDispatcher : IMvxViewDispatcher
    {
        private readonly IMvxAndroidViewPresenter _presenter;

        public MvxAndroidViewDispatcher(IMvxAndroidViewPresenter presenter)
        {
            _presenter = presenter;
        }

        public bool ShowViewModel(MvxViewModelRequest request)
            => Mvx.Resolve<IMvxMainThreadDispatcher>().RequestMainThreadAction(() => _presenter.Show(request));

        public bool ChangePresentation(MvxPresentationHint hint)
            => Mvx.Resolve<IMvxMainThreadDispatcher>().RequestMainThreadAction(() => _presenter.ChangePresentation(hint));
    }

    public class MvxActivity : AndroidX.AppCompat.App.AppCompatActivity, IMvxBindingContextOwner
    {
        public MvxActivity()
        {
            BindingContext = new MvxAndroidBindingContext(this);
        }

        public IMvxBindingContext BindingContext { get; set; }

        public IMvxViewModel ViewModel
        {
            get => BindingContext.DataContext as IMvxViewModel;
            set => BindingContext.DataContext = value;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            var request = Mvx.Resolve<MvxAndroidViewsContainer>().GetRequestFromIntent(Intent);
            // An intent without the extra leaves ViewModel null; MvvmCross instead loads a view
            // model from a default request for the view's view model type.
            if (ViewModel == null && request != null)
                ViewModel = Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(request);
        }

        public override void SetContentView(int layoutResID) => SetContentView(this.BindingInflate(layoutResID, null, false));

        protected override void OnDestroy()
        {
            BindingContext.ClearAllBindings();
            base.OnDestroy();
        }
    }

    public class MvxActivity<TViewModel> : MvxActivity where TViewModel : class, IMvxViewModel
    {
        public new TViewModel ViewModel
        {
            get => (TViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }
    }

    /// <summary>The launcher: runs the app's Setup, then the app start.</summary>
    public abstract class MvxSplashScreenActivity : MvxActivity
    {
        private readonly int _resourceId;

        protected MvxSplashScreenActivity(int resourceId = 0)
        {
            _resourceId = resourceId;
        }

        protected override void OnCreate(Bundle bundle)
        {
            MvxAndroidSetupSingleton.EnsureInitialized(ApplicationContext, GetType().Assembly);
            base.OnCreate(bundle);
            if (_resourceId != 0)
                SetContentView(_resourceId);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The app start runs on every resume, not once when setup completes as in MvvmCross's
            // splash screen.
            Mvx.Resolve<IMvxAppStart>().Start();
        }
    }
}
