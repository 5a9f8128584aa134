/*
 * Runs the read-contacts permission request on a launched app and checks both ways it can end. An
 * answered dialog either runs the callback and completes the task, or faults it with
 * MissingReadContactsPermissionException. With the top activity finishing, the request fails
 * without any answer.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Platform;
using NordeLin.Core;
using Xunit;

namespace NordeLin.Tests
{
    public class PermissionTests
    {
        [Theory]
        [InlineData("Allow", true, typeof(AllEventsListViewModel))]
        [InlineData("Deny", false, null)]
        public async Task ThePermissionDialogsAnswerGoesToTheCallbackOrFailsTheRequest(string answer, bool granted, Type screen)
        {
            using var app = new TestApp();
            app.Device.Launch();
            if (screen != null) app.Show(screen);
            var called = false;
            Task request = null;

            // The task is only stored here. It stays pending while the dialog is up, and it is
            // awaited once the tap below has answered the dialog.
            app.Device.RunOnMain(() => request = Mvx.Resolve<IPlatformPermissionService>().EnsureReadContactsPermissionGranted(() => called = true));
            Assert.Contains("Allow com.ixdalin.cam to use READ_CONTACTS?", app.Device.Screen());
            app.Device.Tap(answer);

            // Allow must complete the task and Deny must fault it. In both cases the dialog text
            // is gone from the screen afterwards.
            if (granted) await request; else await Assert.ThrowsAsync<MissingReadContactsPermissionException>(() => request);
            Assert.Equal(granted, called);
            Assert.DoesNotContain("READ_CONTACTS", app.Device.Screen());
        }

        [Fact]
        public async Task WithTheScreenOnTopClosingThereIsNoOneToAskSoTheRequestFails()
        {
            using var app = new TestApp();
            app.Device.Launch();
            Task request = null;

            app.Device.RunOnMain(() =>
            {
                // Finishing the top activity in the same main-thread call, before the request
                // starts, leaves no activity to show a dialog on.
                app.Device.TopActivity.Finish();
                request = Mvx.Resolve<IPlatformPermissionService>().EnsureReadContactsPermissionGranted(() => { });
            });

            // WaitAsync caps the wait at five seconds. A request that never completes then fails
            // with a TimeoutException, which is not the expected exception, instead of hanging the
            // run.
            await Assert.ThrowsAsync<MissingReadContactsPermissionException>(() => request.WaitAsync(TimeSpan.FromSeconds(5)));
        }
    }
}
