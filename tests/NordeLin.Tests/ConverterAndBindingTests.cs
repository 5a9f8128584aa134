/*
 * Binds plain views and a WifiInfoView to a Row data context through MvvmCross binding text. This
 * shows that the converters are found by the names ItemAccessoryType and SharingItemType and that
 * the Percent binding reaches the Wi-Fi view. The views are built and bound inside one main-thread
 * step, then read after the device runs until idle.
 */
using Android.Views;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using NordeLin.Core;
using NordeLin.UI.Droid;
using Xunit;

namespace NordeLin.Tests
{
    public class ConverterAndBindingTests : IClassFixture<LaunchedApp>
    {
        private readonly LaunchedApp _app;

        public ConverterAndBindingTests(LaunchedApp app)
        {
            _app = app;
        }

        /// <summary>
        /// Data context for the bindings below; each property feeds one group of views.
        /// </summary>
        public class Row
        {
            public CameraDetailSetting.AccessoryType Accessory { get; set; }
            public EditSharingRightsViewModel.EditSharingItem Item { get; set; }
            public int Strength { get; set; }
        }

        [Fact]
        public void ALayoutsBindingFindsTheConvertersAndThePercentBindingByName()
        {
            var device = _app.App.Device;
            // Parses the binding text into descriptions and attaches them to the view within the
            // shared context, then hands the view back so that creating and binding fit in one
            // expression.
            View Bound(string bind, View view, MvxBindingContext context)
            {
                context.AddBindings(view, MvxBindingDescription.Parse(bind));
                return view;
            }
            View accessorySwitch = null, accessoryNotification = null, sharingTime = null, sharingSwitch = null;
            WifiInfoView wifi = null;

            device.RunOnMain(() =>
            {
                var activity = device.TopActivity;
                // Accessory is set to Switch and the item is a time sharing item. Only the views
                // whose converter parameter names that kind should end up Visible, and the others
                // Gone.
                var context = new MvxBindingContext { DataContext = new Row { Accessory = CameraDetailSetting.AccessoryType.Switch, Item = new EditSharingRightsViewModel.TimeSharingItem(), Strength = 72 } };
                accessorySwitch = Bound("Visibility Accessory, Converter=ItemAccessoryType, ConverterParameter=switch", new View(activity), context);
                accessoryNotification = Bound("Visibility Accessory, Converter=ItemAccessoryType, ConverterParameter=notification", new View(activity), context);
                sharingTime = Bound("Visibility Item, Converter=SharingItemType, ConverterParameter=time", new View(activity), context);
                sharingSwitch = Bound("Visibility Item, Converter=SharingItemType, ConverterParameter=switch", new View(activity), context);
                wifi = (WifiInfoView)Bound("Percent Strength", new WifiInfoView(activity, null), context);
            });
            device.RunUntilIdle();

            Assert.Equal((ViewStates.Visible, ViewStates.Gone), (accessorySwitch.Visibility, accessoryNotification.Visibility));
            Assert.Equal((ViewStates.Visible, ViewStates.Gone), (sharingTime.Visibility, sharingSwitch.Visibility));
            // Strength 72 must arrive as Percent 72 and be shown as the text "72 %".
            Assert.Equal((72, "72 %"), (wifi.Percent, wifi.Text));
        }
    }
}
