/*
 * Opens the contact picker on the main thread on a device holding two contacts, then either taps
 * one or backs out. It checks that the picker's stored selection and its ContactSelected callback
 * agree, and that the picker has left the screen.
 */
using MvvmCross.Platform;
using NordeLin.Core;
using Xunit;

namespace NordeLin.Tests
{
    public class ContactPickerTests
    {
        [Theory]
        [InlineData("Anna Berg", "Anna Berg")]
        [InlineData(null, null)]
        public void APickedContactReachesTheAppAndACancelledPickNothing(string tapped, string nickName)
        {
            using var app = new TestApp();
            app.Device.Launch();
            app.Device.Contacts.AddRange(new[] { "Jonas Ek", "Anna Berg" });
            var picker = Mvx.Resolve<IContactPickerService>();
            Contact handed = null;
            picker.ContactSelected = contact => handed = contact;

            app.Device.RunOnMain(() => picker.PresentContactPicker());
            Assert.Contains("Button \"Anna Berg\"", app.Device.Screen());
            // A null row stands for a back press, after which the stored selection and the
            // callback value must both stay null.
            if (tapped == null) app.Device.Back(); else app.Device.Tap(tapped);

            Assert.Equal((nickName, nickName), (picker.GetSelectedContact()?.NickName, handed?.NickName));
            Assert.DoesNotContain("Anna Berg", app.Device.Screen());
        }
    }
}
