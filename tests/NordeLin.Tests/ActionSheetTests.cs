/*
 * Drives the DialogService action sheet on a launched test device and checks its layout and its
 * callbacks. Each test launches a fresh TestApp and shows the sheet through RunOnMain, so it is
 * built on the main thread. It then reads the rendered screen or taps and asserts which callback
 * ran. The cancel choice is rendered as a separate button, and the other choices form a list with
 * the destructive one last.
 */
using MvvmCross.Platform;
using NordeLin.Core;
using Xunit;

namespace NordeLin.Tests
{
    public class ActionSheetTests
    {
        [Fact]
        public void TheActionSheetListsTheDestructiveChoiceLastAndHandsBackThePickedIndex()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                app.Device.Tap("OK");
                int? picked = null;

                app.Device.RunOnMain(() => Mvx.Resolve<DialogService>().Show("Video", "Cancel", "Delete", new[] { "Save", "Send" }, i => picked = i, null));
                var screen = app.Device.Screen();
                // Carriage returns are stripped so the expected tree matches on either line
                // ending; Delete is listed after Save and Send even though it was passed before
                // them.
                Assert.Contains("Dialog AlertDialog \"Video\"\n  Button \"Cancel\"\n  LinearLayout\n    TextView \"Save\"\n    TextView \"Send\"\n    TextView \"Delete\"", screen.Replace("\r", ""));

                app.Device.Tap("Delete");
                // Index 2 is Delete's place in the shown list after Save (0) and Send (1), so the
                // destructive choice is numbered after the others.
                Assert.Equal(2, picked);
                Assert.Null(app.Device.TopDialog);
            }
        }

        [Fact]
        public void CancelOrBackRunsTheCancelCallback()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                app.Device.Tap("OK");
                var canceled = 0;
                var sheet = Mvx.Resolve<DialogService>();

                // The pick callback fails the test, so only the cancel path may run; the Cancel
                // tap and the Back key must each add one to the count.
                app.Device.RunOnMain(() => sheet.Show("Video", "Cancel", null, new[] { "Save" }, i => Assert.Fail("picked " + i), () => canceled++));
                app.Device.Tap("Cancel");
                app.Device.RunOnMain(() => sheet.Show("Video", "Cancel", null, new[] { "Save" }, i => Assert.Fail("picked " + i), () => canceled++));
                app.Device.Back();

                Assert.Equal(2, canceled);
                Assert.Null(app.Device.TopDialog);
            }
        }

        [Fact]
        public void WithoutACurrentActivityNothingIsShown()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                // Finishing the only activity and draining the main loop leaves no current
                // activity for the sheet to attach to.
                app.Device.RunOnMain(() => app.Device.TopActivity.Finish());
                app.Device.RunUntilIdle();

                app.Device.RunOnMain(() => Mvx.Resolve<DialogService>().Show("Video", "Cancel", null, new[] { "Save" }, i => { }, () => { }));

                Assert.Null(app.Device.TopDialog);
                // Showing nothing must also record no exception on the device.
                Assert.Empty(app.Device.Exceptions);
            }
        }
    }
}
