/*
 * Adds editable rectangular zones to a zoomable photo view and keeps them in two forms: Core.Zone
 * values stored as fractions of the image's intrinsic width and height, and Android Paths in image
 * pixel coordinates. Setting Zones rebuilds the paths once a drawable is present, and the
 * image-update hook rebuilds them again when a drawable arrives. Setting Paths goes the other way:
 * it snaps each path's bounds to the image border, converts them back to zones and raises
 * ZonesChanged. Colour and visibility changes refresh the offscreen drawing through one shared
 * update call.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Java.Net;
using XamarinAndroidPhotoViewer;
using Point = NordeLin.Core.Point;

namespace NordeLin.UI.Droid
{
    [Register("nordelin.ui.droid.PhotoPaintableView")]
    public class PhotoPaintableView : PhotoView
	{
		private const string LogTag = "PhotoPaintableView";
		/// <summary>
		/// Stroke width in pixels, shared by the outline paint and the privacy fill paint.
		/// </summary>
		private const int mThickness = 5;

        private Bitmap _imageBitmap;
        private Bitmap _offscreenBitmap;
        private Canvas _offscreenCanvas;

        private Paint _paint;
        private Paint _bitmapPaint;
        private Paint _privacyPaint;
        private Android.Graphics.Color _zoneColor;
        private bool _canPaint;
        private bool _canZoom;
        private bool _showZones;
        private float _verticalTolerance;
        private float _horizontalTolerance;
        /// <summary>
        /// The Zones and Paths setters keep these two lists in step, and both lists start empty
        /// rather than null.
        /// </summary>
        private IList<Core.Zone> _zones = new List<Core.Zone>();
        private IList<Path> _paths = new List<Path>();

        public event EventHandler ZonesChanged;

        public PhotoPaintableView(Context context) : base(context, null, 0)
		{
			Initialize(context, null);
		}

		public PhotoPaintableView(Context context, IAttributeSet attr) : base(context, attr, 0)
		{
			Initialize(context, attr);
		}

		public PhotoPaintableView(Context context, IAttributeSet attr, int defStyle) : base(context, attr, defStyle)
		{
			Initialize(context, attr);
		}

        private void Initialize(Context context, IAttributeSet attributes = null)
        {
            // This paint only dithers and is meant for bitmaps, while the two paints below draw
            // zones.
            _bitmapPaint = new Paint(PaintFlags.Dither);

            // This paint uses the Stroke style, so it draws only zone outlines; the privacy paint
            // below also fills them.
            _paint = new Paint();
            _paint.StrokeWidth = mThickness;
            _paint.AntiAlias = true;
            _paint.Dither = true;
            _paint.SetStyle(Paint.Style.Stroke);
            _paint.StrokeJoin = Paint.Join.Round;
            _paint.StrokeCap = Paint.Cap.Round;

            _privacyPaint = new Paint();
            _privacyPaint.AntiAlias = true;
            _privacyPaint.Dither = true;
            _privacyPaint.SetStyle(Paint.Style.FillAndStroke);
            _privacyPaint.StrokeJoin = Paint.Join.Round;
            _privacyPaint.StrokeCap = Paint.Cap.Round;
            _privacyPaint.StrokeWidth = mThickness;
        }

        public override Paint Paint
        {
            get => _paint;
            set => _paint = value;
        }

        public override Paint BitmapPaint
        {
            get => _bitmapPaint;

            set => _bitmapPaint = value;
        }

        public override Paint PrivacyPaint
        {
            get => _privacyPaint;
            set => _privacyPaint = value;
        }

        public override Android.Graphics.Color ZoneColor
        {
            get => _zoneColor;

            set
            {
                _zoneColor = value;
                // Both zone paints share one colour, so the offscreen content is redrawn only
                // after both have changed.
                _paint.Color = _zoneColor;
                _privacyPaint.Color = _zoneColor;
                UpdateOffscreenBitmapContent();
            }
        }

        public override bool CanPaint
        {
            get => _canPaint;

            set => _canPaint = value;
        }

        public override bool CanZoom
        {
            get => _canZoom;

            set => _canZoom = value;
        }

        public override bool ShowZones
        {
            get => _showZones;

            set
            {
                _showZones = value;
                // Visibility changes only what is drawn, so the zone data is left untouched.
                UpdateOffscreenBitmapContent();
            }
        }

        public IList<Core.Zone> Zones 
            { 
                get => _zones;
                set
                {
                    _zones = value;
                    // Without a drawable the old paths are kept; DoBeforeRaisingImageUpdate
                    // rebuilds them once an image is set.
                    CreatePathsFromZonesIfDrawableIsSet();
                }
            }

        public override IList<Android.Graphics.Path> Paths 
            {
                get => _paths;
                set
                {
                    // The paths are stored as given, and the zone list is rebuilt from them. Any
                    // path whose snapped bounds have no area is dropped, so Zones can end up
                    // shorter than Paths.
                    _paths = value;

                    var zones = new List<Core.Zone>();

                    if (value != null)
                    {
                        foreach (var path in value)
                        {
                            var zone = CreateZoneFromPath(path);

                            if (zone != null)
                            {
                                zones.Add(zone);
                            }
                        }
                    }

                // A null value gives an empty zone list rather than null.
                _zones = zones;

                    // Only this setter raises ZonesChanged; assigning Zones directly does not.
                    if (ZonesChanged != null)
                    {
                        ZonesChanged(this, EventArgs.Empty);
                    }
                }
            }

        /// <summary>
        /// Distance in image pixels within which a top or bottom edge snaps to the image border
        /// when a path is turned into a zone.
        /// </summary>
        public float VerticalTolerance
        {
            get => _verticalTolerance;

            set => _verticalTolerance = value;
        }

        public float HorizontalTolerance
        {
            get => _horizontalTolerance;

            set => _horizontalTolerance = value;
        }

        protected void CreatePathsFromZonesIfDrawableIsSet()
        {
            // Zone fractions need the intrinsic image size, so nothing is rebuilt until a drawable
            // is set.
            if (Drawable != null)
            {
                var paths = new List<Android.Graphics.Path>();

                if (_zones != null)
                {
                    foreach (var zone in _zones)
                    {
                        var path = CreatePathFromZone(zone);
                        paths.Add(path);
                    }
                }

                // A null zone list gives an empty path list.
                _paths = paths;
                UpdateOffscreenBitmapContent();
            }
        }

        private Android.Graphics.Path CreatePathFromZone(Core.Zone zone)
        {
            if (Drawable != null)
            {
                var imageWidth = Drawable.IntrinsicWidth;
                var imageHeight = Drawable.IntrinsicHeight;

                float zoneLeft = zone.ZonePosition.X;
                float zoneTop = zone.ZonePosition.Y;
                float zoneWidth = zone.ZoneSize.Width;
                float zoneHeight = zone.ZoneSize.Height;

                // Fractions are scaled to pixels. For example, a zone at (0.1, 0.2) of size 0.5 ×
                // 0.25 on an 800 × 600 image gives the rectangle 80,120 to 480,270.
                var left = zoneLeft * imageWidth;
                var top = zoneTop * imageHeight;
                var width = zoneWidth * imageWidth;
                var height = zoneHeight * imageHeight;

                var pathRect = new RectF(left, top, left + width, top + height);

                var path = new Android.Graphics.Path();
                path.AddRect(pathRect, Android.Graphics.Path.Direction.Cw);
                return path;
            }

            return null;
        }

        private Core.Zone CreateZoneFromPath(Android.Graphics.Path path)
        {
            // The drawable's intrinsic size is needed here as well, so this method relies on an
            // image being set.
            var imageWidth = Drawable.IntrinsicWidth;
            var imageHeight = Drawable.IntrinsicHeight;

            var bounds = new RectF();
            path.ComputeBounds(bounds, false);

            // The path's bounding box is in image pixels, the same space that CreatePathFromZone
            // produces.
            bounds = ConstrainRectToDrawableBounds(bounds, VerticalTolerance, HorizontalTolerance);

            // An empty or inverted box after snapping returns null, and the Paths setter skips it.
            if (bounds.Height() > 0 && bounds.Width() > 0)
            {
                // These values are the floored left, top and size. For example, with bounds
                // 103.7,20 to 503.2,260 on a 1000 × 500 image, the zone is at (0.103, 0.04) with
                // size 0.399 × 0.48.
                var left = Math.Floor(bounds.CenterX() - bounds.Width() / 2);
                var top = Math.Floor(bounds.CenterY() - bounds.Height() / 2);
                var width = Math.Floor(bounds.Width());
                var height = Math.Floor(bounds.Height());

                var zoneLeft = (float)(left / imageWidth);
                var zoneTop = (float)(top / imageHeight);
                var zoneWidth = (float)(width / imageWidth);
                var zoneHeight = (float)(height / imageHeight);

                return new Core.Zone()
                {
                    ZonePosition = new Point(zoneLeft, zoneTop),
                    ZoneSize = new Core.Size(zoneWidth, zoneHeight),
                };
            }

            return null;
        }

        /// <summary>
        /// Changes and returns the same RectF. For example, with a 600-pixel-high image and a
        /// vertical tolerance of 10, a top of 6 becomes 0 and a bottom of 595 becomes 600, while a
        /// top of 40 and a bottom of 550 stay. A top beyond 600 is clamped to 600 with no tolerance
        /// applied.
        /// </summary>
        private RectF ConstrainRectToDrawableBounds(RectF rect, float verticalTolerance, float horizontalTolerance)
        {
            var imageHeight = Drawable.IntrinsicHeight;
            var imageWidth = Drawable.IntrinsicWidth;

            // Ensure that the values are not out of 0 - imageHeight/imageWidth range, 
            // and snap to the edge if they are within the tolerance of it.
            if (rect.Top < verticalTolerance)
            {
                rect.Top = 0;
            }
            else if (rect.Top > imageHeight)
            {
                rect.Top = imageHeight;
            }

            // Bottom and Right snap only toward the far border; a negative value is clamped to 0.
            if (rect.Bottom < 0)
            {
                rect.Bottom = 0;
            }
            else if (rect.Bottom > imageHeight - verticalTolerance)
            {
                rect.Bottom = imageHeight;
            }

            if (rect.Left < horizontalTolerance)
            {
                rect.Left = 0;
            }
            else if (rect.Left > imageWidth)
            {
                rect.Left = imageWidth;
            }

            if (rect.Right < 0)
            {
                rect.Right = 0;
            }
            else if (rect.Right > imageWidth - horizontalTolerance)
            {
                rect.Right = imageWidth;
            }

            return rect;
        }


        /// <summary>
        /// Releases the bitmap references, clears the displayed image and detaches every
        /// ZonesChanged handler. Assigning null to the event works here because the event is
        /// declared in this class.
        /// </summary>
        public void CleanUp()
        {
            _imageBitmap = null;
            _offscreenBitmap = null;
            _offscreenCanvas = null;
            SetImageBitmap(null);
            ZonesChanged = null;
        }

        protected override void DoBeforeRaisingImageUpdate()
        {
            // Runs when the image changes, so the paths are rescaled to the new drawable's
            // intrinsic size.
            CreatePathsFromZonesIfDrawableIsSet();
        }

        protected override BasePhotoViewAttacher CreatePhotoViewAttacher(PhotoView photoView)
        {
            // Supplies this view's own attacher type in place of the base one.
            return new PhotoPaintableViewAttacher(photoView);
        }
    }
}
