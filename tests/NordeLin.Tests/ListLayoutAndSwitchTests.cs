/*
 * Drives the app's percent layout, the list scroll listener and two switch widgets on the launched
 * app's context. The test feeds them the measure, layout, scroll and touch calls that Android
 * would make. The views are driven inside RunOnMain, and the results are read afterwards.
 */
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using MvvmCross.Core.ViewModels;
using NordeLin.UI.Droid;
using Xunit;

namespace NordeLin.Tests
{
    /// <summary>The app's own layout, list and switch views on the device's context, fed what Android hands them.</summary>
    public class ListLayoutAndSwitchTests : IClassFixture<LaunchedApp>
    {
        private readonly LaunchedApp _app;

        public ListLayoutAndSwitchTests(LaunchedApp app)
        {
            _app = app;
        }

        /// <summary>
        /// Builds a single-pointer event at the origin with the given action, so touch sequences
        /// can be fed in by hand.
        /// </summary>
        private static MotionEvent Touch(MotionEventActions action) =>
            MotionEvent.Obtain(0, 0, action, 1, new[] { 0 }, new[] { new MotionEvent.PointerCoords() }, 0, 1, 1, 0, 0, 0, 0);

        [Fact]
        public void APercentBasedLayoutMeasuresEachChildAtTheHeightItLaysItOutAt()
        {
            var device = _app.App.Device;
            View child = null;
            device.RunOnMain(() =>
            {
                var layout = new PercentBasedLayout(device.TopActivity);
                child = new View(device.TopActivity) { LayoutParameters = new PercentBasedLayout.LayoutParams(-1, -1, 0.25f, 0.5f) };
                layout.AddView(child);
                // Width is fixed at 300 and height capped at 800. The expected top of 200 and
                // height of 400 are 0.25 and 0.5 of that 800, while the -1 width lets the child
                // span the full 300. The child must also be laid out at the same 400 it was
                // measured at.
                layout.Measure(View.MeasureSpec.MakeMeasureSpec(300, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(800, MeasureSpecMode.AtMost));
                layout.Layout(0, 0, 300, 800);
            });

            Assert.Equal((300, 400, 200, 400), (child.MeasuredWidth, child.MeasuredHeight, child.Top, child.Height));
        }

        [Fact]
        public void PullToRefreshIsOnWithTheListsFirstRowAtTheTop()
        {
            var device = _app.App.Device;
            var swipe = new SwipeRefreshLayout(device.TopActivity);
            device.RunOnMain(() =>
            {
                var list = new RecyclerView(device.TopActivity, null);
                for (var i = 0; i < 3; i++)
                {
                    var row = new View(device.TopActivity);
                    list.AddView(row);
                    // Rows stacked 100 pixels apart put the first row's top at 0. In that state
                    // the listener must enable pull to refresh on a scroll with dy of -10.
                    row.Layout(0, 100 * i, 300, 100 * (i + 1));
                }
                new RecyclerViewScrollListener(swipe).OnScrolled(list, 0, -10);
            });

            Assert.True(swipe.Enabled);
        }

        [Fact]
        public void BothSwitchesRunTheirCommandForATapButNotForAChangeFromCodeAfterATouchThatToggledNothing()
        {
            var device = _app.App.Device;
            var runs = new List<string>();
            var app = new NMSwitch(device.TopActivity, null) { CheckedCommand = new MvxCommand<bool>(c => runs.Add("app " + c)) };
            var library = new QuasaDex.Misc.Droid.Widgets.NMSwitch(device.TopActivity, null) { CheckedChangedCommand = new MvxCommand<bool>(c => runs.Add("library " + c)) };

            foreach (var view in new CompoundButton[] { app, library })
            {
                device.RunOnMain(() =>
                {
                    // As Android does: the touch's listener, then the click the switch posts on release.
                    view.DispatchTouchEvent(Touch(MotionEventActions.Down));
                    view.DispatchTouchEvent(Touch(MotionEventActions.Up));
                    view.Post(() => view.PerformClick());
                });
                // A press that ends in Cancel toggles nothing, and the change made from code right
                // after it must not run the command either.
                device.RunOnMain(() =>
                {
                    view.DispatchTouchEvent(Touch(MotionEventActions.Down));
                    view.DispatchTouchEvent(Touch(MotionEventActions.Cancel));
                });
                device.RunOnMain(() => view.Checked = false);
            }

            // Only the tap runs each command, with true; the cancelled touch and the code change
            // add no entries.
            Assert.Equal(new[] { "app True", "library True" }, runs);
        }
    }
}
