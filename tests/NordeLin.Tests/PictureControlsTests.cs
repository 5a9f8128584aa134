/*
 * Tests PanLayout, ZoomableViewGroup and PhotoPaintableView on the launched app's top activity.
 * Each view is laid out at a fixed size and fed synthetic MotionEvents. Touch and PointerTouch
 * build the events, with their time advanced through _time, and Send dispatches them in order. All
 * view work runs inside RunOnMain. The asserts then read recorded event strings, view properties
 * and the calls a recording Canvas kept as text.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using NordeLin.Core;
using NordeLin.UI.Droid;
using Color = Android.Graphics.Color;
using Point = NordeLin.Core.Point;
using Size = NordeLin.Core.Size;
using Xunit;

namespace NordeLin.Tests
{
    /// <summary>The camera picture's controls on the device's context, fed touches as Android delivers them.</summary>
    public class PictureControlsTests : IClassFixture<LaunchedApp>
    {
        /// <summary>
        /// Comes from IClassFixture, so every test in the class shares one launched app.
        /// </summary>
        private readonly LaunchedApp _app;
        /// <summary>
        /// Event time in ms, raised by 20 for each built event. xUnit makes a new instance for each
        /// test, so times start at 20 in every test.
        /// </summary>
        private long _time;

        public PictureControlsTests(LaunchedApp app)
        {
            _app = app;
        }

        /// <summary>
        /// Gives the view a FrameLayout parent, then measures and lays it out exactly at width ×
        /// height from the origin. Touch coordinates therefore equal view coordinates.
        /// </summary>
        private T Place<T>(T view, int width, int height) where T : View
        {
            new FrameLayout(view.Context).AddView(view);
            view.Measure(View.MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(height, MeasureSpecMode.Exactly));
            view.Layout(0, 0, width, height);
            return view;
        }

        /// <summary>One event a 20 ms step; xy holds each pointer's x and y, index the pointer going down or up.</summary>
        private MotionEvent Touch(MotionEventActions action, params float[] xy) => PointerTouch(action, 0, xy);

        /// <summary>
        /// xy holds (x, y) pairs, so there are count = xy.Length / 2 pointers with ids 0 to count -
        /// 1. The index is shifted 8 bits into the action, where MotionEvent keeps the pointer
        /// index. For example, PointerTouch(PointerDown, 1, 300, 300, 500, 300) is a two-pointer
        /// event in which pointer 1 went down at (500, 300).
        /// </summary>
        private MotionEvent PointerTouch(MotionEventActions action, int index, params float[] xy)
        {
            var count = xy.Length / 2;
            var coords = Enumerable.Range(0, count).Select(i => new MotionEvent.PointerCoords { X = xy[2 * i], Y = xy[2 * i + 1] }).ToArray();
            return MotionEvent.Obtain(0, _time += 20, action | (MotionEventActions)(index << 8), count, Enumerable.Range(0, count).ToArray(), coords, 0, 1, 1, 0, 0, 0, 0);
        }

        /// <summary>
        /// Return values are ignored, so a view that declines one event still receives the later
        /// ones.
        /// </summary>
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
                // The range is -30 to 30 on a 600 px wide layout. The asserts below fit 10 px of
                // drag per degree, with leftward drags turning the angle up.
                pan.SetConfig(-30, 30, 60);
                Place(pan, 600, 400);
                pan.Click += (s, e) => events.Add("click");
                pan.PanStarted += (x, angle, fromZero) => events.Add("started");
                pan.PanEndLimitReached += () => events.Add("end limit");
                pan.PanEnded += (x, angle, fromZero, offset) => events.Add("ended " + angle);
                Send(pan, Touch(MotionEventActions.Down, 300, 200), Touch(MotionEventActions.Move, 250, 205), Touch(MotionEventActions.Move, 100, 205));
            });
            // A 200 px drag left gives 20°, which is 50° counted from the range start: 20 - (-30)
            // = 50. Both the layout's and the child's translation are -200.
            Assert.Equal((20f, 50f, -200f, -200f), (pan.CurrentAngleInDegrees, pan.CurrentAngleInDegreesFromZero, pan.CurrentTranslationX, child.TranslationX));

            // Going on to x = -100 is 400 px, or 40°, past the 30° end. The angle stops at 30 and
            // the child at -300.
            device.RunOnMain(() => Send(pan, Touch(MotionEventActions.Move, -100, 205), Touch(MotionEventActions.Up, -100, 205)));

            Assert.Equal((30f, -300f), (pan.CurrentAngleInDegrees, child.TranslationX));
            // No click is recorded because the drag is not also a click. Only one started event
            // comes for the whole gesture, and end limit comes before ended.
            Assert.Equal(new[] { "started", "end limit", "ended 30" }, events);

            // A range that ends at zero maps as any other.
            device.RunOnMain(() => { pan.SetConfig(-60, 0, 60); pan.SetAngle(-15); });
            // In -60 to 0, -15 lies 45° from the start, and 75% along the line gives it back: -60
            // + 0.75 × 60 = -15.
            Assert.Equal((45f, -15f), (pan.CurrentAngleInDegreesFromZero, MathUtils.GetPointFromPercentOnLine(-60, 0, 75)));
        }
        /// <summary>
        /// Logs every non-Move event the child gets, with coordinates on Down. It returns true so
        /// that the child keeps receiving the rest of its gesture.
        /// </summary>
        private sealed class TouchKeeper : Java.Lang.Object, View.IOnTouchListener
        {
            private readonly List<string> _events;

            public TouchKeeper(List<string> events)
            {
                _events = events;
            }

            public bool OnTouch(View v, MotionEvent e)
            {
                if (e.ActionMasked != MotionEventActions.Move)
                    _events.Add("child " + e.ActionMasked + (e.ActionMasked == MotionEventActions.Down ? $" {e.X},{e.Y}" : ""));
                return true;
            }
        }

        [Fact]
        public void APinchZoomsTheGroupUpToItsLimitAndASwipeCountsOnlyWhenNotZoomed()
        {
            var device = _app.App.Device;
            var events = new List<string>();
            // This Canvas keeps each call made on it as a string in Calls, which the last asserts
            // search.
            var canvas = new Android.Graphics.Canvas();
            device.RunOnMain(() =>
            {
                // MaxScale = 2 caps the pinch. The pointers spread from 200 px to 1000 px apart,
                // but Scale stops at 2.
                var zoom = new ZoomableViewGroup(device.TopActivity) { MaxScale = 2 };
                var child = new View(device.TopActivity);
                child.SetOnTouchListener(new TouchKeeper(events));
                zoom.AddView(child);
                child.Layout(0, 0, 800, 600);
                Place(zoom, 800, 600);
                zoom.SwipeLeft += (s, e) => events.Add("left");
                zoom.SwipeRight += (s, e) => events.Add("right");
                zoom.ScaleChanged += (s, scaling) => events.Add("scale " + zoom.Scale + (scaling ? "" : " done"));
                // Not zoomed, a 400 px swipe to the left raises SwipeLeft, and the child still
                // gets its Down and Up.
                Send(zoom, Touch(MotionEventActions.Down, 600, 300), Touch(MotionEventActions.Move, 400, 300), Touch(MotionEventActions.Up, 200, 300));

                // The child gets Down and PointerDown, then Cancel once the pinch takes over.
                // ScaleChanged fires with scaling true while the pointers move, and once more with
                // false ("done") after they lift. The pinch centre stays at x = 400 in every Move.
                Send(zoom, Touch(MotionEventActions.Down, 300, 300), PointerTouch(MotionEventActions.PointerDown, 1, 300, 300, 500, 300),
                    Touch(MotionEventActions.Move, 200, 300, 600, 300), Touch(MotionEventActions.Move, 100, 300, 700, 300),
                    Touch(MotionEventActions.Move, 0, 300, 800, 300), Touch(MotionEventActions.Move, -100, 300, 900, 300),
                    PointerTouch(MotionEventActions.PointerUp, 1, -100, 300, 900, 300), Touch(MotionEventActions.Up, -100, 300));
                // Zoomed, a fast drag to the right moves the content to its left border and pulls that edge's glow.
                Send(zoom, Touch(MotionEventActions.Down, 100, 300), Touch(MotionEventActions.Move, 400, 300), Touch(MotionEventActions.Move, 700, 300), Touch(MotionEventActions.Up, 700, 300));
                zoom.Draw(canvas);
            });

            // The child has each gesture until a pinch or a pan takes it over, and is touched where its content was drawn.
            Assert.Equal(new[] { "child Down 600,300", "left", "child Up", "child Down 300,300", "child PointerDown", "scale 1", "child Cancel",
                "scale 1.5", "scale 2", "scale 2", "scale 2 done", "child Down 250,300", "child Cancel" }, events);
            // The drawn matrix scales by 2 and shifts x by -300.
            Assert.Contains("Concat(Matrix{[2, 0, 0][0, 2, -300][0, 0, 1]})", canvas.Calls);
            Assert.Contains("Rotate(270)", canvas.Calls);
        }
        /// <summary>
        /// The view is 400×300 and shows an 800×600 bitmap, so the image appears at half size. Zone
        /// position and size are fractions. Each ZonesChanged logs every zone in image pixels as
        /// x,y,w,h, and the first zone reads 400,300,200,150 (0.5 × 800, 0.5 × 600, 0.25 × 800,
        /// 0.25 × 600).
        /// </summary>
        private PhotoPaintableView Photo(List<string> events)
        {
            var photo = Place(new PhotoPaintableView(_app.App.Device.TopActivity) { CanPaint = true, ShowZones = true, ZoneColor = Color.Red, HorizontalTolerance = 20, VerticalTolerance = 20 }, 400, 300);
            photo.SetImageBitmap(Bitmap.CreateBitmap(800, 600, Bitmap.Config.Argb8888));
            photo.Zones = new List<Zone> { new Zone { ZonePosition = new Point(0.5f, 0.5f), ZoneSize = new Size(0.25f, 0.25f) } };
            photo.ZonesChanged += (s, e) => events.Add(string.Join(" ", photo.Zones.Select(z => z.TranslateToNewImageSize(new Size(800, 600)))
                .Select(z => $"{z.ZonePosition.X:0.#},{z.ZonePosition.Y:0.#},{z.ZoneSize.Width:0.#},{z.ZoneSize.Height:0.#}")));
            return photo;
        }

        /// <summary>
        /// Draws onto a fresh recording canvas and keeps only the DrawPath calls, joined by spaces.
        /// The result is empty when no path is drawn.
        /// </summary>
        private string Drawn(View view)
        {
            var canvas = new Canvas();
            view.Draw(canvas);
            return string.Join(" ", canvas.Calls.Where(c => c.StartsWith("DrawPath")));
        }

        [Fact]
        public void ADragPaintsAZoneOnThePhotoAndAPinchZoomsItOnlyWhenAllowed()
        {
            var device = _app.App.Device;
            var events = new List<string>();
            PhotoPaintableView photo = null;
            var drawn = new List<string>();
            var scales = new List<float>();
            device.RunOnMain(() =>
            {
                photo = Photo(events);
                // The image is shown at half size: (5, 50)-(105, 150) on the view is (10, 100)-(210, 300) on it, and 10 is within the tolerance of the left border.
                Send(photo, Touch(MotionEventActions.Down, 5, 50), Touch(MotionEventActions.Move, 55, 100), Touch(MotionEventActions.Move, 105, 150), Touch(MotionEventActions.Up, 105, 150));
                drawn.Add(Drawn(photo));
                // With zones hidden, the next draw has no DrawPath call, which gives the empty
                // second entry.
                photo.ShowZones = false;
                drawn.Add(Drawn(photo));

                // The same spread, from 100 px to 300 px apart, is tried with CanZoom off and then
                // on. Scale stays 1 the first time and reaches 1.5 the second.
                foreach (var canZoom in new[] { false, true })
                {
                    photo.CanZoom = canZoom;
                    Send(photo, Touch(MotionEventActions.Down, 100, 150), PointerTouch(MotionEventActions.PointerDown, 1, 100, 150, 200, 150),
                        Touch(MotionEventActions.Move, 50, 150, 250, 150), Touch(MotionEventActions.Move, 0, 150, 300, 150), Touch(MotionEventActions.Up, 0, 150));
                    scales.Add(photo.Scale);
                }
                // CleanUp drops the image, so Drawable is null afterwards.
                photo.CleanUp();
            });

            // ZonesChanged fires once. The new zone's left edge is snapped from 10 to 0 and it
            // widens by those 10 px, while y = 100 and height = 200 stay as dragged.
            Assert.Equal(new[] { "400,300,200,150 0,100,210,200" }, events);
            // Paths are drawn in image pixels: the first zone at (400, 300)-(600, 450) and the
            // painted one at (10, 100)-(210, 300).
            Assert.Equal(new[] { "DrawPath(Path[rect(400, 300, 600, 450)], #FFFF0000) DrawPath(Path[rect(10, 100, 210, 300)], #FFFF0000)", "" }, drawn);
            Assert.Equal(new[] { 1f, 1.5f }, scales);
            Assert.Null(photo.Drawable);
        }
        [Theory]
        [InlineData(300, 200, 395, 295, "400,300,200,150 600,400,200,200")]
        [InlineData(410, 10, 450, 100, "400,300,200,150")]
        public void APaintedZoneSnapsToTheImageBorderWithinTheToleranceAndStaysOnTheImage(float x1, float y1, float x2, float y2, string zones)
        {
            var events = new List<string>();
            _app.App.Device.RunOnMain(() =>
                Send(Photo(events), Touch(MotionEventActions.Down, x1, y1), Touch(MotionEventActions.Move, x2, y2), Touch(MotionEventActions.Up, x2, y2)));

            // In row one, the view rectangle (300, 200)-(395, 295) is (600, 400)-(790, 590) on the
            // image. Both 790 and 590 lie within 20 of the 800×600 borders, so the zone grows to
            // 600,400,200,200. Row two starts right of the 400 px view, off the image, and its
            // single event lists only the first zone.
            Assert.Equal(new[] { zones }, events);
        }
    }
}
