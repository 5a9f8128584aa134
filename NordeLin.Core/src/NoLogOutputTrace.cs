/*
 * MvvmCross trace sink whose overloads all discard their input, so registering it silences trace
 * output; the lazy message delegate is never invoked.
 */
using System;
using MvvmCross.Platform.Platform;

namespace NordeLin.Core
{
    public class NoLogOutputTrace : IMvxTrace
    {
        public void Trace(MvxTraceLevel level, string tag, Func<string> message)
        {
        }

        public void Trace(MvxTraceLevel level, string tag, string message)
        {
        }

        public void Trace(MvxTraceLevel level, string tag, string message, params object[] args)
        {
        }
    }
}
