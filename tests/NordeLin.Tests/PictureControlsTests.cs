using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using NordeLin.UI.Droid;
using Xunit;

namespace NordeLin.Tests
{
    /// <summary>The camera picture's controls on the device's context, fed touches as Android delivers them.</summary>
    public class PictureControlsTests : IClassFixture<LaunchedApp>
    {
        private readonly LaunchedApp _app;
        private long _time;

        public PictureControlsTests(LaunchedApp app)
        {
            _app = app;
        }

        private T Place<T>(T view, int width, int height) where T : View
        {
            new FrameLayout(view.Context).AddView(view);
            view.Measure(View.MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(height, MeasureSpecMode.Exactly));
            view.Layout(0, 0, width, height);
            return view;
        }

        /// <summary>One event a 20 ms step; xy holds each pointer's x and y, index the pointer going down or up.</summary>
        private MotionEvent Touch(MotionEventActions action, params float[] xy) => PointerTouch(action, 0, xy);

        private MotionEvent PointerTouch(MotionEventActions action, int index, params float[] xy)
        {
            var count = xy.Length / 2;
            var coords = Enumerable.Range(0, count).Select(i => new MotionEvent.PointerCoords { X = xy[2 * i], Y = xy[2 * i + 1] }).ToArray();
            return MotionEvent.Obtain(0, _time += 20, action | (MotionEventActions)(index << 8), count, Enumerable.Range(0, count).ToArray(), coords, 0, 1, 1, 0, 0, 0, 0);
        }

        private static void Send(View view, params MotionEvent[] events)
        {
            foreach (var e in events)
                view.DispatchTouchEvent(e);
        }

        [Fact]
        public void ADragOnThePanLayoutTurnsTheAngleAndSpringsBackFromTheEndOfTheRange()
        {
            var device = _app.App.Device;
            var events = new List<string>();
            PanLayout pan = null;
            View child = null;
            device.RunOnMain(() =>
            {
                pan = new PanLayout(device.TopActivity);
                child = new View(device.TopActivity);
                pan.AddView(child);
                pan.SetConfig(-30, 30, 60);
                Place(pan, 600, 400);
                pan.Click += (s, e) => events.Add("click");
                pan.PanStarted += (x, angle, fromZero) => events.Add("started");
                pan.PanEndLimitReached += () => events.Add("end limit");
                pan.PanEnded += (x, angle, fromZero, offset) => events.Add("ended " + angle);
                Send(pan, Touch(MotionEventActions.Down, 300, 200), Touch(MotionEventActions.Move, 250, 205), Touch(MotionEventActions.Move, 100, 205));
            });
            Assert.Equal((20f, 50f, -200f, -200f), (pan.CurrentAngleInDegrees, pan.CurrentAngleInDegreesFromZero, pan.CurrentTranslationX, child.TranslationX));

            device.RunOnMain(() => Send(pan, Touch(MotionEventActions.Move, -100, 205), Touch(MotionEventActions.Up, -100, 205)));

            Assert.Equal((30f, -300f), (pan.CurrentAngleInDegrees, child.TranslationX));
            Assert.Equal(new[] { "started", "end limit", "ended 30" }, events);
        }
        [Fact]
        public void APinchZoomsTheGroupUpToItsLimitAndASwipeCountsOnlyWhenNotZoomed()
        {
            var device = _app.App.Device;
            var events = new List<string>();
            var canvas = new Android.Graphics.Canvas();
            device.RunOnMain(() =>
            {
                var zoom = Place(new ZoomableViewGroup(device.TopActivity) { MaxScale = 2 }, 800, 600);
                zoom.SwipeLeft += (s, e) => events.Add("left");
                zoom.SwipeRight += (s, e) => events.Add("right");
                zoom.ScaleChanged += (s, scaling) => events.Add("scale " + zoom.Scale + (scaling ? "" : " done"));
                Send(zoom, Touch(MotionEventActions.Down, 600, 300), Touch(MotionEventActions.Move, 400, 300), Touch(MotionEventActions.Up, 200, 300));

                Send(zoom, Touch(MotionEventActions.Down, 300, 300), PointerTouch(MotionEventActions.PointerDown, 1, 300, 300, 500, 300),
                    Touch(MotionEventActions.Move, 200, 300, 600, 300), Touch(MotionEventActions.Move, 100, 300, 700, 300),
                    Touch(MotionEventActions.Move, 0, 300, 800, 300), Touch(MotionEventActions.Move, -100, 300, 900, 300),
                    PointerTouch(MotionEventActions.PointerUp, 1, -100, 300, 900, 300), Touch(MotionEventActions.Up, -100, 300));
                // Zoomed, a fast drag to the right moves the content to its left border and pulls that edge's glow.
                Send(zoom, Touch(MotionEventActions.Down, 100, 300), Touch(MotionEventActions.Move, 400, 300), Touch(MotionEventActions.Move, 700, 300), Touch(MotionEventActions.Up, 700, 300));
                zoom.Draw(canvas);
            });

            Assert.Equal(new[] { "left", "scale 1", "scale 1.5", "scale 2", "scale 2", "scale 2 done" }, events);
            Assert.Contains("Concat(Matrix{[2, 0, 0][0, 2, -300][0, 0, 1]})", canvas.Calls);
            Assert.Contains("Rotate(270)", canvas.Calls);
        }
    }
}
