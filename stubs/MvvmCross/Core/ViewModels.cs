// Part of the working replacement for MvvmCross 5 (written from the project's callers): view models, commands, bundles, requests, the app start.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using MvvmCross.Core.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.IoC;

namespace MvvmCross.Core.ViewModels
{
    public interface IMvxBundle
    {
        IDictionary<string, string> Data { get; }
    }

    public class MvxBundle : IMvxBundle
    {
        public MvxBundle(IDictionary<string, string> data = null)
        {
            Data = data ?? new Dictionary<string, string>();
        }

        public IDictionary<string, string> Data { get; }

        /// <summary>Reads the public properties of an object (e.g. an anonymous one) as strings.</summary>
        public static MvxBundle FromObject(object values)
        {
            var bundle = new MvxBundle();
            if (values != null)
                foreach (var property in values.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    bundle.Data[property.Name] = Convert.ToString(property.GetValue(values), CultureInfo.InvariantCulture);
            return bundle;
        }
    }

    public class MvxViewModelRequest
    {
        public MvxViewModelRequest(Type viewModelType, IMvxBundle parameterBundle = null, IMvxBundle presentationBundle = null)
        {
            ViewModelType = viewModelType;
            ParameterValues = parameterBundle?.Data ?? new Dictionary<string, string>();
            PresentationValues = presentationBundle?.Data ?? new Dictionary<string, string>();
        }

        public Type ViewModelType { get; }
        public IDictionary<string, string> ParameterValues { get; }
        public IDictionary<string, string> PresentationValues { get; }
    }

    public class MvxPresentationHint
    {
    }

    public class MvxClosePresentationHint : MvxPresentationHint
    {
        public MvxClosePresentationHint(IMvxViewModel viewModelToClose)
        {
            ViewModelToClose = viewModelToClose;
        }

        public IMvxViewModel ViewModelToClose { get; }
    }

    public abstract class MvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            var member = (property.Body as MemberExpression) ?? ((property.Body as UnaryExpression)?.Operand as MemberExpression);
            RaisePropertyChanged(member.Member.Name);
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            var args = new PropertyChangedEventArgs(propertyName);
            // Bindings touch views, so the change is raised on the main thread.
            if (Mvx.TryResolve(out IMvxMainThreadDispatcher dispatcher))
                dispatcher.RequestMainThreadAction(() => PropertyChanged?.Invoke(this, args));
            else
                PropertyChanged?.Invoke(this, args);
        }
    }

    public interface IMvxViewModel
    {
        void Init(IMvxBundle parameters);
        void Start();
    }

    public abstract class MvxNavigatingObject : MvxNotifyPropertyChanged
    {
        protected bool ShowViewModel<TViewModel>(object parameterValuesObject = null, IMvxBundle presentationBundle = null) where TViewModel : IMvxViewModel
            => Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new MvxViewModelRequest(typeof(TViewModel), MvxBundle.FromObject(parameterValuesObject), presentationBundle));
    }

    public abstract class MvxViewModel : MvxNavigatingObject, IMvxViewModel
    {
        public void Init(IMvxBundle parameters) => MvxBundleMethods.Call(this, "Init", parameters);

        public virtual void Start()
        {
        }

        protected bool Close(IMvxViewModel viewModel) => Mvx.Resolve<IMvxViewDispatcher>().ChangePresentation(new MvxClosePresentationHint(viewModel));
    }

    /// <summary>Calls the public methods of a name with the bundle's values, matched to the parameters by name.</summary>
    public static class MvxBundleMethods
    {
        public static void Call(object target, string methodName, IMvxBundle bundle)
        {
            var methods = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m.Name == methodName && !m.IsAbstract && m.DeclaringType != typeof(MvxViewModel));
            foreach (var method in methods)
                method.Invoke(target, method.GetParameters().Select(p => Read(bundle, p.Name, p.ParameterType, p.HasDefaultValue ? p.DefaultValue : null)).ToArray());
        }

        private static object Read(IMvxBundle bundle, string name, Type type, object fallback)
        {
            if (!bundle.Data.TryGetValue(name, out var text) || text == null)
                return fallback ?? (type.IsValueType ? Activator.CreateInstance(type) : null);
            if (type == typeof(string))
                return text;
            if (type.IsEnum)
                return Enum.Parse(type, text, true);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }

    public interface IMvxCommand : ICommand
    {
        void Execute();
    }

    public class MvxCommand : IMvxCommand
    {
        private readonly Action _execute;

        public MvxCommand(Action execute)
        {
            _execute = execute;
        }

        /// <summary>
        /// In this stub, subscribers are dropped and CanExecute is fixed at true. MvvmCross's
        /// MvxCommand takes an optional can-execute check and raises this event through
        /// RaiseCanExecuteChanged.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => _execute();

        public void Execute() => _execute();
    }

    public class MvxCommand<T> : ICommand
    {
        private readonly Action<T> _execute;

        public MvxCommand(Action<T> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => _execute((T)parameter);
    }

    public interface IMvxViewModelLoader
    {
        IMvxViewModel LoadViewModel(MvxViewModelRequest request);
    }

    public class MvxViewModelLoader : IMvxViewModelLoader
    {
        /// <summary>
        /// Only construction, Init from the parameter bundle and Start run here; MvvmCross's loader
        /// also restores saved state from a bundle before Start.
        /// </summary>
        public IMvxViewModel LoadViewModel(MvxViewModelRequest request)
        {
            var viewModel = (IMvxViewModel)Mvx.IocConstruct(request.ViewModelType);
            viewModel.Init(new MvxBundle(request.ParameterValues));
            viewModel.Start();
            return viewModel;
        }
    }

    public interface IMvxAppStart
    {
        void Start();
    }

    public class MvxAppStart<TViewModel> : MvxNavigatingObject, IMvxAppStart where TViewModel : IMvxViewModel
    {
        public void Start() => ShowViewModel<TViewModel>();
    }

    public interface IMvxApplication
    {
        void Initialize();
    }

    public abstract class MvxApplication : IMvxApplication
    {
        public virtual void Initialize()
        {
        }

        protected IEnumerable<Type> CreatableTypes() => GetType().Assembly.CreatableTypes();

        protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel
            => Mvx.RegisterSingleton<IMvxAppStart>(new MvxAppStart<TViewModel>());
    }
}

namespace MvvmCross.Core.Views
{
    using MvvmCross.Core.ViewModels;

    public interface IMvxViewDispatcher
    {
        bool ShowViewModel(MvxViewModelRequest request);
        bool ChangePresentation(MvxPresentationHint hint);
    }
}
