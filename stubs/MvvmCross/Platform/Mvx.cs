// Part of the working replacement for MvvmCross 5 (written from the project's callers): the static entry point.
using System;
using MvvmCross.Platform.IoC;
using MvvmCross.Platform.Platform;

namespace MvvmCross.Platform
{
    public static class Mvx
    {
        public static T Resolve<T>() where T : class => MvxSimpleIoCContainer.Instance.Resolve<T>();
        public static bool TryResolve<T>(out T resolved) where T : class => MvxSimpleIoCContainer.Instance.TryResolve(out resolved);
        public static void RegisterType<TInterface, TType>() where TInterface : class where TType : class, TInterface
            => MvxSimpleIoCContainer.Instance.RegisterType(typeof(TInterface), typeof(TType));
        public static void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
            => MvxSimpleIoCContainer.Instance.RegisterSingleton(typeof(TInterface), instance);
        public static void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
            => MvxSimpleIoCContainer.Instance.RegisterLazySingleton(typeof(TInterface), () => IocConstruct(typeof(TType)));
        public static void LazyConstructAndRegisterSingleton<TInterface>(Func<TInterface> constructor) where TInterface : class
            => MvxSimpleIoCContainer.Instance.RegisterLazySingleton(typeof(TInterface), () => constructor());
        public static T IocConstruct<T>() where T : class => (T)IocConstruct(typeof(T));
        public static object IocConstruct(Type type) => MvxSimpleIoCContainer.Instance.IocConstruct(type);
        public static void CallbackWhenRegistered<T>(Action action) where T : class
            => MvxSimpleIoCContainer.Instance.CallbackWhenRegistered(typeof(T), action);

        public static void Trace(string format, params object[] args) => MvxTrace.Trace(MvxTraceLevel.Diagnostic, MvxTrace.DefaultTag, format, args);
        public static void TaggedTrace(string tag, string format, params object[] args) => MvxTrace.Trace(MvxTraceLevel.Diagnostic, tag, format, args);
        public static void Warning(string format, params object[] args) => MvxTrace.Trace(MvxTraceLevel.Warning, MvxTrace.DefaultTag, format, args);
        public static void Error(string format, params object[] args) => MvxTrace.Trace(MvxTraceLevel.Error, MvxTrace.DefaultTag, format, args);
    }
}
