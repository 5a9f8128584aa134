/*
 * Checks the app's two custom presentation hints against the activity stack. Closing back to a
 * view model finishes every activity above it, and popping to root leaves only the first activity.
 * Accepting the terms makes CameraListView the root, and app.Show stacks three more screens on it.
 */
using System;
using MvvmCross.Core.Views;
using MvvmCross.Platform;
using NordeLin.Core;
using NordeLin.UI.Droid;
using Xunit;

namespace NordeLin.Tests
{
    public class PresentationHintTests
    {
        [Fact]
        public void TheHintsCloseBackToAViewModelOrToTheRootAndTheNamedTargetsOpen()
        {
            using (var app = new TestApp())
            {
                var device = app.Device;
                device.Launch();
                device.Tap("OK");
                device.Tap("Accept");
                var root = Assert.IsType<CameraListView>(device.TopActivity);
                // Dispatches on the main thread, then waits until the device is idle, so the stack
                // has settled before it is read.
                void Run(Action<IMvxViewDispatcher> action)
                {
                    device.RunOnMain(() => action(Mvx.Resolve<IMvxViewDispatcher>()));
                    device.RunUntilIdle();
                }

                app.Show(typeof(CameraDetailViewModel));
                var detail = Assert.IsType<CameraDetailView>(device.TopActivity);
                app.Show(typeof(AllEventsListViewModel));
                Assert.IsType<AllEventsListView>(device.TopActivity);
                app.Show(typeof(MissingNetworkConnectionViewModel));
                Assert.IsType<MissingNetworkConnectionView>(device.TopActivity);

                Run(d => d.ChangePresentation(new NMCloseToViewModelWithActionPresentationHint(typeof(CameraDetailViewModel))));
                // The two screens above the detail are gone, and the same detail instance stays in
                // place rather than a new one.
                Assert.Equal(new object[] { root, detail }, device.Activities);

                app.Show(typeof(AllEventsListViewModel));
                Run(d => d.ChangePresentation(new NMPopViewModelToRootPresentationHint()));
                Assert.Equal(new object[] { root }, device.Activities);
            }
        }
    }
}
