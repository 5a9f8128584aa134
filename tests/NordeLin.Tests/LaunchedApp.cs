using System;

namespace NordeLin.Tests
{
    /// <summary>
    /// One launched app shared by the tests of a class that only read from it (texts, view
    /// models, in-memory stores each test fills with its own keys).
    /// </summary>
    public sealed class LaunchedApp : IDisposable
    {
        public LaunchedApp()
        {
            App = new TestApp();
            App.Device.Launch();
        }

        public TestApp App { get; }

        public void Dispose() => App.Dispose();
    }
}
