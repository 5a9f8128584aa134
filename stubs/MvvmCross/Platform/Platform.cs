// Part of the working replacement for MvvmCross 5 (written from the project's callers): traces, main thread, colours, converters.
using System;
using System.Globalization;
using MvvmCross.Platform.IoC;

namespace MvvmCross.Platform.Platform
{
    public enum MvxTraceLevel
    {
        Diagnostic,
        Warning,
        Error
    }

    public interface IMvxTrace
    {
        void Trace(MvxTraceLevel level, string tag, Func<string> message);
        void Trace(MvxTraceLevel level, string tag, string message);
        void Trace(MvxTraceLevel level, string tag, string message, params object[] args);
    }

    public static class MvxTrace
    {
        public const string DefaultTag = "mvx";

        public static void Trace(MvxTraceLevel level, string tag, string message, params object[] args)
        {
            if (MvxSimpleIoCContainer.Instance.TryResolve(out IMvxTrace trace))
                trace.Trace(level, tag, message, args);
        }
    }

    /// <summary>Writes traces to standard error.</summary>
    public class MvxDebugTrace : IMvxTrace
    {
        public void Trace(MvxTraceLevel level, string tag, Func<string> message) => Trace(level, tag, message());

        /// <summary>
        /// MvvmCross's debug trace writes to the debug output instead.
        /// </summary>
        public void Trace(MvxTraceLevel level, string tag, string message) => Console.Error.WriteLine(tag + ":" + level + ": " + message);

        public void Trace(MvxTraceLevel level, string tag, string message, params object[] args)
            => Trace(level, tag, args == null || args.Length == 0 ? message : string.Format(message, args));
    }
}

namespace MvvmCross.Platform.Core
{
    public interface IMvxMainThreadDispatcher
    {
        bool RequestMainThreadAction(Action action);
    }
}

namespace MvvmCross.Platform.UI
{
    public class MvxColor
    {
        public MvxColor(int argb)
        {
            ARGB = argb;
        }

        public MvxColor(int red, int green, int blue)
        {
            ARGB = 0xFF << 24 | (red & 0xFF) << 16 | (green & 0xFF) << 8 | blue & 0xFF;
        }

        public int ARGB { get; }
    }
}

namespace MvvmCross.Platform.Converters
{
    public interface IMvxValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public abstract class MvxValueConverter<TFrom, TTo> : IMvxValueConverter
    {
        /// <summary>
        /// A value that is not a TFrom becomes default(TFrom), and exceptions pass to the caller;
        /// MvvmCross casts the value and returns its unset value when the conversion throws.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => Convert(value is TFrom from ? from : default(TFrom), targetType, parameter, culture);

        protected virtual TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();
    }
}
