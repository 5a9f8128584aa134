// Part of the working replacement for MvvmCross 5 (written from the project's callers): data binding.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;

namespace MvvmCross.Binding
{
    /// <summary>
    /// Only OneWay exists in this stub; the MvvmCross enum also has Default, TwoWay, OneTime and
    /// OneWayToSource, so bindings here never push target changes back to the source.
    /// </summary>
    public enum MvxBindingMode
    {
        OneWay
    }

    /// <summary>One binding as written: "Target Source, Converter=Name, ConverterParameter=P".</summary>
    public class MvxBindingDescription
    {
        public string TargetName { get; set; }
        public string SourcePath { get; set; }
        public string ConverterName { get; set; }
        public object ConverterParameter { get; set; }

        /// <summary>
        /// Only the Converter and ConverterParameter options are read; others, such as Mode or
        /// FallbackValue, which the MvvmCross binding parser understands, are silently dropped
        /// here. The parameter is always kept as the trimmed, unquoted text.
        /// </summary>
        public static IEnumerable<MvxBindingDescription> Parse(string text)
        {
            foreach (var part in text.Split(';').Select(p => p.Trim()).Where(p => p.Length > 0))
            {
                var pieces = part.Split(',').Select(p => p.Trim()).ToArray();
                var head = pieces[0].Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
                var description = new MvxBindingDescription { TargetName = head[0], SourcePath = head.Length > 1 ? head[1] : "" };
                foreach (var option in pieces.Skip(1).Select(p => p.Split(new[] { '=' }, 2)))
                {
                    var value = option.Length > 1 ? option[1].Trim().Trim('\'', '"') : "";
                    switch (option[0].Trim())
                    {
                        case "Converter": description.ConverterName = value; break;
                        case "ConverterParameter": description.ConverterParameter = value; break;
                    }
                }
                yield return description;
            }
        }
    }

    /// <summary>Joins a source path on the data context to a target binding: source changes are converted and set on the target.</summary>
    public class MvxFullBinding : IDisposable
    {
        private readonly MvxBindingDescription _description;
        private readonly IMvxTargetBinding _targetBinding;
        private readonly IMvxValueConverter _converter;
        private readonly List<(INotifyPropertyChanged Source, PropertyChangedEventHandler Handler)> _listeners = new List<(INotifyPropertyChanged, PropertyChangedEventHandler)>();
        private object _dataContext;

        /// <summary>
        /// Values flow only from source to target in this stub; nothing listens to the target, so
        /// edits made in a view never reach the data context, unlike two-way bindings in MvvmCross.
        /// </summary>
        public MvxFullBinding(MvxBindingDescription description, IMvxTargetBinding targetBinding)
        {
            _description = description;
            _targetBinding = targetBinding;
            if (description.ConverterName != null)
                _converter = Mvx.Resolve<MvxValueConverterRegistry>().Find(description.ConverterName)
                    ?? throw new InvalidOperationException("Value converter not found: " + description.ConverterName);
        }

        public object DataContext
        {
            get => _dataContext;
            set
            {
                _dataContext = value;
                Listen();
                UpdateTarget();
            }
        }

        /// <summary>
        /// Source paths are split on dots only, and each step must be a public property; indexed
        /// steps such as Items[0], which MvvmCross source paths accept, resolve to null here.
        /// </summary>
        private string[] Path => _description.SourcePath.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

        private void Listen()
        {
            StopListening();
            var current = _dataContext;
            foreach (var name in Path)
            {
                if (current == null)
                    break;
                if (current is INotifyPropertyChanged notifying)
                {
                    PropertyChangedEventHandler handler = (s, e) =>
                    {
                        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name)
                        {
                            Listen();
                            UpdateTarget();
                        }
                    };
                    notifying.PropertyChanged += handler;
                    _listeners.Add((notifying, handler));
                }
                current = current.GetType().GetProperty(name)?.GetValue(current);
            }
        }

        private void StopListening()
        {
            _listeners.ForEach(l => l.Source.PropertyChanged -= l.Handler);
            _listeners.Clear();
        }

        private object ReadSource()
        {
            var current = _dataContext;
            foreach (var name in Path)
                current = current?.GetType().GetProperty(name)?.GetValue(current);
            return current;
        }

        private void UpdateTarget()
        {
            var value = ReadSource();
            if (_converter != null)
                value = _converter.Convert(value, _targetBinding.TargetType, _description.ConverterParameter, CultureInfo.CurrentUICulture);
            _targetBinding.SetValue(value);
        }

        public void Dispose()
        {
            StopListening();
            _targetBinding.Dispose();
        }
    }
}

namespace MvvmCross.Binding.Bindings.Target
{
    public interface IMvxTargetBinding : IDisposable
    {
        Type TargetType { get; }
        void SetValue(object value);
    }

    public abstract class MvxTargetBinding : IMvxTargetBinding
    {
        protected MvxTargetBinding(object target)
        {
            Target = target;
        }

        protected object Target { get; private set; }

        public abstract Type TargetType { get; }

        public virtual MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        public virtual void SetValue(object value)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            Target = null;
        }

        protected virtual void Dispose(bool isDisposing)
        {
        }
    }

    /// <summary>Sets a public property of the target.</summary>
    public class MvxPropertyInfoTargetBinding : MvxTargetBinding
    {
        private readonly PropertyInfo _property;

        public MvxPropertyInfoTargetBinding(object target, PropertyInfo property) : base(target)
        {
            _property = property;
        }

        public override Type TargetType => _property.PropertyType;

        public override void SetValue(object value)
        {
            if (Target == null)
                return;
            if (value != null && !_property.PropertyType.IsInstanceOfType(value))
                value = _property.PropertyType.IsEnum ? Enum.ToObject(_property.PropertyType, value)
                    : _property.PropertyType == typeof(string) ? value.ToString()
                    : Convert.ChangeType(value, Nullable.GetUnderlyingType(_property.PropertyType) ?? _property.PropertyType, CultureInfo.CurrentCulture);
            else if (value == null && _property.PropertyType.IsValueType)
                value = Activator.CreateInstance(_property.PropertyType);
            if (!Equals(_property.GetValue(Target), value))
                _property.SetValue(Target, value);
        }
    }

    /// <summary>Runs a bound command when the target's event of the binding's name fires.</summary>
    public class MvxEventNameTargetBinding : MvxTargetBinding
    {
        private readonly EventInfo _event;
        private readonly Delegate _handler;
        private ICommand _command;

        public MvxEventNameTargetBinding(object target, EventInfo eventInfo) : base(target)
        {
            _event = eventInfo;
            // A delegate of the event's (sender, args) handler type that runs the command.
            Action run = () =>
            {
                if (_command != null && _command.CanExecute(null))
                    _command.Execute(null);
            };
            var parameters = eventInfo.EventHandlerType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
            _handler = Expression.Lambda(eventInfo.EventHandlerType, Expression.Invoke(Expression.Constant(run)), parameters).Compile();
            _event.AddEventHandler(target, _handler);
        }

        public override Type TargetType => typeof(ICommand);

        public override void SetValue(object value) => _command = value as ICommand;

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && Target != null)
                _event.RemoveEventHandler(Target, _handler);
        }
    }
}

namespace MvvmCross.Binding.Bindings.Target.Construction
{
    public interface IMvxTargetBindingFactoryRegistry
    {
        void RegisterCustomBindingFactory<TView>(string customName, Func<TView, IMvxTargetBinding> creator) where TView : class;
        IMvxTargetBinding CreateBinding(object target, string targetName);
    }

    /// <summary>Custom factories first (the most derived view type wins), then events, then properties.</summary>
    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        private readonly List<(Type Type, string Name, Func<object, IMvxTargetBinding> Creator)> _factories = new List<(Type, string, Func<object, IMvxTargetBinding>)>();

        public void RegisterCustomBindingFactory<TView>(string customName, Func<TView, IMvxTargetBinding> creator) where TView : class
            => _factories.Add((typeof(TView), customName, target => creator((TView)target)));

        public IMvxTargetBinding CreateBinding(object target, string targetName)
        {
            var factory = _factories.Where(f => f.Name == targetName && f.Type.IsInstanceOfType(target))
                .OrderByDescending(f => Depth(f.Type)).Select(f => f.Creator).FirstOrDefault();
            if (factory != null)
                return factory(target);
            var eventInfo = target.GetType().GetEvent(targetName);
            if (eventInfo != null)
                return new MvxEventNameTargetBinding(target, eventInfo);
            var property = target.GetType().GetProperty(targetName);
            if (property != null && property.CanWrite)
                return new MvxPropertyInfoTargetBinding(target, property);
            throw new InvalidOperationException("No target binding for " + targetName + " on " + target.GetType().Name);
        }

        private static int Depth(Type type)
        {
            var depth = 0;
            for (; type != null; type = type.BaseType) depth++;
            return depth;
        }
    }
}

namespace MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContext
    {
        object DataContext { get; set; }
        void ClearAllBindings();
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }

    public class MvxBindingContext : IMvxBindingContext
    {
        private readonly List<MvxFullBinding> _bindings = new List<MvxFullBinding>();
        private object _dataContext;

        public object DataContext
        {
            get => _dataContext;
            set
            {
                _dataContext = value;
                foreach (var binding in _bindings.ToList())
                    binding.DataContext = value;
            }
        }

        /// <summary>Creates and registers the bindings a description text asks for on the target.</summary>
        public void AddBindings(object target, IEnumerable<MvxBindingDescription> descriptions)
        {
            var registry = Mvx.Resolve<IMvxTargetBindingFactoryRegistry>();
            foreach (var description in descriptions)
            {
                var binding = new MvxFullBinding(description, registry.CreateBinding(target, description.TargetName));
                _bindings.Add(binding);
                binding.DataContext = _dataContext;
            }
        }

        public void ClearAllBindings()
        {
            _bindings.ForEach(b => b.Dispose());
            _bindings.Clear();
        }
    }

    public class MvxFluentBindingDescriptionSet<TOwningTarget, TSource> where TOwningTarget : class, IMvxBindingContextOwner
    {
        private readonly TOwningTarget _owner;
        private readonly List<MvxFluentBindingDescription<TSource>> _descriptions = new List<MvxFluentBindingDescription<TSource>>();

        public MvxFluentBindingDescriptionSet(TOwningTarget owner)
        {
            _owner = owner;
        }

        public MvxFluentBindingDescription<TSource> Bind(object target)
        {
            var description = new MvxFluentBindingDescription<TSource>(target);
            _descriptions.Add(description);
            return description;
        }

        public void Apply()
        {
            var context = (MvxBindingContext)_owner.BindingContext;
            foreach (var description in _descriptions)
                context.AddBindings(description.Target, new[] { description.Description });
        }
    }

    public class MvxFluentBindingDescription<TSource>
    {
        public MvxFluentBindingDescription(object target)
        {
            Target = target;
        }

        public object Target { get; }
        public MvxBindingDescription Description { get; } = new MvxBindingDescription();

        public MvxFluentBindingDescription<TSource> For(string targetName)
        {
            Description.TargetName = targetName;
            return this;
        }

        public MvxFluentBindingDescription<TSource> To(Expression<Func<TSource, object>> sourceProperty)
        {
            var names = new List<string>();
            var body = sourceProperty.Body is UnaryExpression unary ? unary.Operand : sourceProperty.Body;
            for (var member = body as MemberExpression; member != null; member = member.Expression as MemberExpression)
                names.Insert(0, member.Member.Name);
            Description.SourcePath = string.Join(".", names);
            return this;
        }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static MvxFluentBindingDescriptionSet<TOwningTarget, TSource> CreateBindingSet<TOwningTarget, TSource>(this TOwningTarget owner)
            where TOwningTarget : class, IMvxBindingContextOwner
            => new MvxFluentBindingDescriptionSet<TOwningTarget, TSource>(owner);
    }
}

namespace MvvmCross.Binding.Combiners
{
    /// <summary>Combines several source values into one (imported by the app's target bindings).</summary>
    public interface IMvxValueCombiner
    {
    }
}
