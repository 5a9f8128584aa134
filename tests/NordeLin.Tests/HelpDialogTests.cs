/*
 * Opens help dialogs and the add-camera chooser on the shared launched app through navigation,
 * checks their texts on screen, then backs out so the next test starts where this one did.
 */
using System;
using NordeLin.Core;
using NordeLin.UI.Droid;
using Xunit;

namespace NordeLin.Tests
{
    public class HelpDialogTests : IClassFixture<LaunchedApp>
    {
        private readonly LaunchedApp _app;

        public HelpDialogTests(LaunchedApp app)
        {
            _app = app;
            // The shared app may still show a dialog from earlier use. Closing it first keeps the
            // top-activity and screen-text checks below about the help screens alone.
            if (app.App.Device.TopDialog != null)
                app.App.Device.Tap("OK");
        }

        [Theory]
        [InlineData(typeof(CameraIndoorHelpViewModel), typeof(CameraIndoorHelpView), "Indoor camera", "Where to put it")]
        [InlineData(typeof(CameraExportAndShareVideoHelpViewModel), typeof(CameraExportAndVideoShareHelpView), "Export and share", "Export and share videos")]
        public void AHelpDialogOpensThroughNavigationWithItsTextsAndClosesToTheScreenBelow(Type viewModelType, Type viewType, string title, string entryTitle)
        {
            var device = _app.App.Device;
            var below = device.TopActivity;

            _app.App.Show(viewModelType);

            Assert.IsType(viewType, device.TopActivity);
            var screen = device.Screen();
            Assert.Contains("TextView #helpTitle \"" + title + "\"", screen);
            Assert.Contains("TextView #helpEntryTitle \"" + entryTitle + "\"", screen);
            device.Back();
            Assert.Same(below, device.TopActivity);
        }

        [Fact]
        public void TheAddCameraScreenShowsTheChoicesAndOpensTheOnePicked()
        {
            var device = _app.App.Device;
            _app.App.Show(typeof(AddingCameraSelectionViewModel));
            Assert.Contains("Button #outdoorButton \"Outdoor camera\"", device.Screen());

            device.Tap("Indoor camera");

            Assert.Contains("TextView #hwVersion \"INDOOR\"", device.Screen());
            // Two back presses undo the indoor setup screen and the chooser that opened it.
            device.Back();
            device.Back();
        }
    }
}
