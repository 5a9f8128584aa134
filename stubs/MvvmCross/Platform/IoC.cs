// Part of the working replacement for MvvmCross 5 (written from the project's callers): IoC with constructor injection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MvvmCross.Platform.IoC
{
    public class MvxSimpleIoCContainer
    {
        private readonly object _lock = new object();
        private readonly Dictionary<Type, Func<object>> _resolvers = new Dictionary<Type, Func<object>>();
        private readonly Dictionary<Type, List<Action>> _waiters = new Dictionary<Type, List<Action>>();

        public static MvxSimpleIoCContainer Instance { get; private set; } = new MvxSimpleIoCContainer();

        /// <summary>
        /// Each call replaces the container with a new empty one, dropping every registration, and
        /// Instance already holds a container before any call; in MvvmCross, Instance stays null
        /// until the first Initialize, and later calls return the existing container.
        /// </summary>
        public static MvxSimpleIoCContainer Initialize() => Instance = new MvxSimpleIoCContainer();

        public bool CanResolve(Type type)
        {
            lock (_lock) return _resolvers.ContainsKey(type);
        }

        public T Resolve<T>() where T : class => (T)Resolve(typeof(T));

        public object Resolve(Type type)
        {
            Func<object> resolver;
            lock (_lock)
            {
                if (!_resolvers.TryGetValue(type, out resolver))
                    throw new InvalidOperationException("Failed to resolve type " + type.FullName);
            }
            return resolver();
        }

        public bool TryResolve<T>(out T resolved) where T : class
        {
            Func<object> resolver;
            lock (_lock) _resolvers.TryGetValue(typeof(T), out resolver);
            resolved = resolver?.Invoke() as T;
            return resolved != null;
        }

        public void RegisterType(Type interfaceType, Type type) => Register(interfaceType, () => IocConstruct(type));

        public void RegisterType(Type interfaceType, Func<object> constructor) => Register(interfaceType, constructor);

        public void RegisterSingleton(Type interfaceType, object instance) => Register(interfaceType, () => instance);

        public void RegisterLazySingleton(Type interfaceType, Func<object> constructor)
        {
            var lazy = new Lazy<object>(constructor, true);
            Register(interfaceType, () => lazy.Value);
        }

        public void CallbackWhenRegistered(Type type, Action action)
        {
            lock (_lock)
            {
                if (!_resolvers.ContainsKey(type))
                {
                    if (!_waiters.TryGetValue(type, out var list))
                        _waiters[type] = list = new List<Action>();
                    list.Add(action);
                    return;
                }
            }
            action();
        }

        private void Register(Type type, Func<object> resolver)
        {
            List<Action> waiters;
            lock (_lock)
            {
                _resolvers[type] = resolver;
                if (_waiters.TryGetValue(type, out waiters))
                    _waiters.Remove(type);
            }
            waiters?.ForEach(a => a());
        }

        /// <summary>Builds the type through the public constructor with the most parameters that can all be resolved.</summary>
        public object IocConstruct(Type type)
        {
            var constructors = type.GetConstructors(BindingFlags.Public | BindingFlags.Instance).OrderByDescending(c => c.GetParameters().Length);
            foreach (var constructor in constructors)
            {
                var parameters = constructor.GetParameters();
                if (parameters.All(p => CanResolve(p.ParameterType)))
                    return constructor.Invoke(parameters.Select(p => Resolve(p.ParameterType)).ToArray());
            }
            throw new InvalidOperationException("Failed to construct " + type.FullName + ": no constructor whose parameters can all be resolved");
        }
    }

    public class MvxLazySingletonCreator
    {
        private readonly Type _type;
        private readonly object _lock = new object();
        private object _instance;

        public MvxLazySingletonCreator(Type type)
        {
            _type = type;
        }

        public object Instance
        {
            get
            {
                lock (_lock)
                    return _instance ?? (_instance = MvxSimpleIoCContainer.Instance.IocConstruct(_type));
            }
        }
    }

    public static class MvxTypeExtensions
    {
        public static IEnumerable<Type> CreatableTypes(this Assembly assembly)
            => assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructors().Any());

        public static IEnumerable<Type> EndingWith(this IEnumerable<Type> types, string endingWith)
            => types.Where(t => t.Name.EndsWith(endingWith, StringComparison.Ordinal));

        public static IEnumerable<Type> WithAttribute<TAttribute>(this IEnumerable<Type> types) where TAttribute : Attribute
            => types.Where(t => t.GetCustomAttributes(typeof(TAttribute), true).Any());

        public static IEnumerable<KeyValuePair<Type, Type>> AsInterfaces(this IEnumerable<Type> types)
            => types.SelectMany(t => t.GetInterfaces().Select(i => new KeyValuePair<Type, Type>(i, t)));

        public static void RegisterAsLazySingleton(this IEnumerable<KeyValuePair<Type, Type>> pairs)
        {
            foreach (var group in pairs.GroupBy(p => p.Value))
            {
                var creator = new MvxLazySingletonCreator(group.Key);
                foreach (var pair in group)
                    MvxSimpleIoCContainer.Instance.RegisterType(pair.Key, () => creator.Instance);
            }
        }
    }
}
