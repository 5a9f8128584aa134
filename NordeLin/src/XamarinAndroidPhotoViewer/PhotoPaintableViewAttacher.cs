using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Views;

namespace XamarinAndroidPhotoViewer
{
	/// <summary>
	/// With CanPaint, a one-finger drag paints a rectangle over the image instead of moving it; at release the
	/// rectangle joins the view's Paths (which turns it into a zone). A pinch zooms only with CanZoom; a second
	/// finger drops the rectangle being painted.
	/// </summary>
	public class PhotoPaintableViewAttacher : BasePhotoViewAttacher
	{
		private bool _painting;
		private float _downX, _downY, _x, _y;
		private Path _paintedPath;

		public PhotoPaintableViewAttacher(PhotoView photoView) : base(photoView)
		{
		}

		protected override bool CanZoomAndDraw => PhotoView.CanPaint || base.CanZoomAndDraw;

		public override bool OnTouch(View v, MotionEvent ev)
		{
			switch (ev.ActionMasked)
			{
				case MotionEventActions.Down:
					_painting = true;
					_downX = _x = ev.X;
					_downY = _y = ev.Y;
					break;
				case MotionEventActions.PointerDown:
				case MotionEventActions.Cancel:
					EndPainting(false);
					break;
			}

			var handled = base.OnTouch(v, ev);

			if (ev.ActionMasked == MotionEventActions.Up)
			{
				EndPainting(true);
			}

			return handled;
		}

		public override void OnDrag(float dx, float dy)
		{
			if (!PhotoView.CanPaint)
			{
				base.OnDrag(dx, dy);
				return;
			}

			if (!_painting || GestureDetector.IsScaling())
			{
				return;
			}

			_x += dx;
			_y += dy;

			// The rectangle is kept in image pixels, as the zones are.
			var points = new[] { _downX, _downY, _x, _y };
			var inverse = new Matrix();
			DisplayMatrix.Invert(inverse);
			inverse.MapPoints(points);

			_paintedPath = new Path();
			_paintedPath.AddRect(new RectF(Math.Min(points[0], points[2]), Math.Min(points[1], points[3]),
				Math.Max(points[0], points[2]), Math.Max(points[1], points[3])), Path.Direction.Cw);
			PhotoView.ShowPaintedPath(_paintedPath);
		}

		public override void OnFling(float startX, float startY, float velocityX, float velocityY)
		{
			if (!PhotoView.CanPaint)
			{
				base.OnFling(startX, startY, velocityX, velocityY);
			}
		}

		public override void OnScale(float scaleFactor, float focusX, float focusY)
		{
			if (PhotoView.CanZoom)
			{
				base.OnScale(scaleFactor, focusX, focusY);
			}
		}

		private void EndPainting(bool keep)
		{
			var path = _paintedPath;
			_painting = false;
			_paintedPath = null;

			if (path != null)
			{
				if (keep)
				{
					PhotoView.Paths = new List<Path>(PhotoView.Paths ?? new List<Path>()) { path };
				}

				// Redraws the zones, the kept one among them.
				PhotoView.ShowPaintedPath(null);
			}
		}
	}
}
