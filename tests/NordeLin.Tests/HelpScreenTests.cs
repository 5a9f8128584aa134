/*
 * Builds help view models from the container and reads their Android entries, then drives the
 * add-camera chooser's commands and the blinking-codes help on the shared launched app. Titles,
 * image names and screen text are compared as plain strings. The screen checks rely on the dump's
 * format: a view type, an optional #id and quoted text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MvvmCross.Platform;
using NordeLin.Core;
using NordeLin.UI.Droid;
using Xunit;

namespace NordeLin.Tests
{
    public class HelpScreenTests : IClassFixture<LaunchedApp>
    {
        private readonly LaunchedApp _app;

        public HelpScreenTests(LaunchedApp app)
        {
            _app = app;
        }

        [Theory]
        [InlineData(typeof(CameraOutdoorHelpViewModel), "Outdoor camera", "audioTutorialFeatureImg01")]
        [InlineData(typeof(CameraPrivaceZonesHelpViewModel), "Privacy zones", "ic_pinchzoom_blue ic_doubleswipe_blue ic_draw_blue ic_delete_blue")]
        [InlineData(typeof(FavoritesHelpViewModel), "Favourites", "ic_tutorial_favorites")]
        [InlineData(typeof(FreeVideoClipsHelpViewModel), "Free video clips", "ic_tutorial_free_video")]
        [InlineData(typeof(OutdoorCameraZonesMotionAreasViewModel), "Motion-sensitive areas", "ic_motion")]
        [InlineData(typeof(OutdoorCameraZonesPrivateMasksViewModel), "Privacy zones", "ic_privacy_blue")]
        public void AHelpScreenShowsItsTitleAndTheEntriesForAndroid(Type viewModelType, string title, string images)
        {
            // IocConstruct builds the type with its dependencies from the container, so each view
            // model is created directly rather than reached through navigation.
            var viewModel = (AbstractCameraHelpViewModel)Mvx.IocConstruct(viewModelType);

            var entries = viewModel.GetEntries();

            Assert.Equal(title, viewModel.Title);
            // Image names are joined with spaces in entry order, so one string fixes both the
            // count and the order of entries: four for privacy zones and one for each of the
            // others.
            Assert.Equal(images, string.Join(" ", entries.Select(e => e.ImageName)));
            // No entry title or subtitle may contain an underscore.
            Assert.All(entries, e => Assert.DoesNotContain("_", e.Title + e.SubTitle));
        }

        [Fact]
        public void TheAddCameraChooserOpensEachKindsSetup()
        {
            var device = _app.App.Device;
            var chooser = Mvx.IocConstruct<AddingCameraSelectionViewModel>();
            Assert.Equal(("Add camera", "Indoor camera", "Outdoor camera"), (chooser.Title, chooser.IndoorTitle, chooser.OutdoorTitle));
            Assert.Equal(("img_gen2_indoor_camera", "img_indoor_camera", "img_outdoor_camera"), (chooser.Gen2ImageString, chooser.IndoorImageString, chooser.OutdoorImageString));

            // Each command runs on the main thread. The Gen2 command must open the QR tutorial,
            // and the indoor and outdoor commands must open setup screens naming their hardware
            // version.
            device.RunOnMain(() => chooser.Gen2CommissioningCommand.Execute());
            Assert.IsType<CommissioninigGen2QrCodeTutorialView>(device.TopActivity);
            device.RunOnMain(() => chooser.IndoorCommissioningCommand.Execute());
            Assert.Contains("TextView #hwVersion \"INDOOR\"", device.Screen());
            device.RunOnMain(() => chooser.OutdoorCommissioningCommand.Execute());
            Assert.Contains("TextView #hwVersion \"OUTDOOR\"", device.Screen());
        }

        [Fact]
        public void TheBlinkingCodesHelpListsTheCodesAndATapOpensACodesDetail()
        {
            var device = _app.App.Device;
            // Passed as navigation parameters; the list checked below is the one expected for the
            // outdoor camera and this error group.
            _app.App.Show(typeof(CameraBlinkingCodesHelpViewModel), new Dictionary<string, string> { ["cameraType"] = "OUTDOOR", ["errorGroup"] = "FirstGenQRScanning" });
            var screen = device.Screen();
            Assert.Contains("TextView #helpHeader \"What is the camera's light telling you?\"", screen);
            // The regex captures the text after "The light blinks " in each #errorProblem view, in
            // screen order.
            Assert.Equal(new[] { "green slowly", "green quickly", "red", "red and green in turn" },
                Regex.Matches(screen, "#errorProblem \"The light blinks ([^\"]*)\"").Select(m => m.Groups[1].Value));

            device.Tap("The light blinks red");

            // Tapping a code opens its detail view, whose view model carries the problem text and
            // the image resource name.
            var detail = Assert.IsType<CameraBlinkingCodesErrorDetailHelpView>(device.TopActivity);
            Assert.Equal(("The light blinks red", "led_red"), (detail.ViewModel.Problem, detail.ViewModel.ImageResource));
            Assert.Contains("TextView #solution \"The camera could not join your Wi-Fi.", device.Screen());
        }
    }
}
