/*
 * Checks the on and off alert texts for the camera and for notifications. Each button index of the
 * two off alerts must map to the same off-time option.
 */
using System.Linq;
using NordeLin.Core;
using Xunit;

namespace NordeLin.Tests
{
    public class OnOffDialogTests
    {
        /// <summary>
        /// Joins the title, cancel, destructive and other buttons with " | ". An alert without a
        /// destructive button leaves an empty slot, seen as two spaces between the bars.
        /// </summary>
        private static string Texts(Alert alert) =>
            string.Join(" | ", new[] { alert.Title, alert.CancelButtonTitle, alert.DestructiveButtonTitle }.Concat(alert.OtherButtonTitles));

        [Fact]
        public void TheDialogsShowTheAppsTitlesAndButtons()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();

                Assert.Equal("Switch the camera off for how long? | Cancel | Until switched back on | For 3 hours | Until this evening | Until tomorrow morning",
                    Texts(new CameraDisabledAlert()));
                Assert.Equal("Switch the camera on? | Cancel |  | Switch on", Texts(new CameraEnabledAlert()));
                Assert.Equal("Turn notifications off | Cancel | Until switched back on | For 3 hours | Until this evening | Until tomorrow morning",
                    Texts(new NotificationOffAlert()));
                Assert.Equal("Turn notifications on? | Cancel |  | Turn on", Texts(new NotificationOnAlert()));
            }
        }

        /// <summary>
        /// Indexes 0 to 2 follow the other buttons in order: three hours, this evening, tomorrow
        /// morning. Indexes 3 and 4, past those three buttons, both give Always.
        /// </summary>
        [Theory]
        [InlineData(0, "OffForNextThreeHours")]
        [InlineData(1, "OffUntilTonight")]
        [InlineData(2, "OffUntilTomorrowMorning")]
        [InlineData(3, "Always")]
        [InlineData(4, "Always")]
        public void EachOffButtonPicksItsOption(int buttonIndex, string option)
        {
            Assert.Equal(option, new CameraDisabledAlert().GetCameraOffTimeOptionForButtonIndex(buttonIndex).ToString());
            Assert.Equal(option, new NotificationOffAlert().GetNotificationOffTimeOptionForButtonIndex(buttonIndex).ToString());
        }
    }
}
