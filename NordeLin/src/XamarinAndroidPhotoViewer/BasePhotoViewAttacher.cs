using System;
using Android.Graphics;
using Android.Views;

namespace XamarinAndroidPhotoViewer
{
	/// <summary>
	/// Listens to the photo view's touches through a gesture detector: fits the image into the view (base
	/// matrix), and keeps the user's zoom and move over it (supplementary matrix), within MinScale and MaxScale
	/// and so that the image covers the view, or sits centred where it is smaller.
	/// </summary>
	public class BasePhotoViewAttacher : Java.Lang.Object, View.IOnTouchListener, IOnGestureListener
	{
		private const float MinScale = 1f;
		private const float MaxScale = 3f;

		protected readonly PhotoView PhotoView;
		protected readonly IGestureDetector GestureDetector;

		private readonly Matrix _baseMatrix = new Matrix();
		private readonly Matrix _suppMatrix = new Matrix();
		private readonly Matrix _displayMatrix = new Matrix();
		private readonly float[] _values = new float[9];

		public BasePhotoViewAttacher(PhotoView photoView)
		{
			PhotoView = photoView;
			GestureDetector = new PhotoViewGestureDetector(photoView.Context);
			GestureDetector.SetOnGestureListener(this);
			photoView.SetOnTouchListener(this);
		}

		public float Scale
		{
			get
			{
				_suppMatrix.GetValues(_values);
				return _values[Matrix.MscaleX];
			}
		}

		/// <summary>
		/// Image pixels to view pixels.
		/// </summary>
		public Matrix DisplayMatrix
		{
			get
			{
				_displayMatrix.Set(_baseMatrix);
				_displayMatrix.PostConcat(_suppMatrix);
				return _displayMatrix;
			}
		}

		/// <summary>
		/// A zoomed image may be moved.
		/// </summary>
		protected virtual bool CanZoomAndDraw => Scale > MinScale;

		public virtual bool OnTouch(View v, MotionEvent ev)
		{
			return PhotoView.Drawable != null && GestureDetector.OnTouchEvent(ev, CanZoomAndDraw);
		}

		public virtual void OnDrag(float dx, float dy)
		{
			if (GestureDetector.IsScaling())
			{
				return;
			}

			_suppMatrix.PostTranslate(dx, dy);
			CheckBoundsAndInvalidate();
		}

		/// <summary>
		/// With no scroller here, the image goes the way a quarter second at the fling's speed takes it.
		/// </summary>
		public virtual void OnFling(float startX, float startY, float velocityX, float velocityY)
		{
			_suppMatrix.PostTranslate(velocityX / 4, velocityY / 4);
			CheckBoundsAndInvalidate();
		}

		public virtual void OnScale(float scaleFactor, float focusX, float focusY)
		{
			var scale = Scale;
			var target = Math.Max(MinScale, Math.Min(MaxScale, scale * scaleFactor));
			_suppMatrix.PostScale(target / scale, target / scale, focusX, focusY);
			CheckBoundsAndInvalidate();
		}

		/// <summary>
		/// Fits the image into the view, centred, and drops the user's zoom and move.
		/// </summary>
		public void Update()
		{
			_baseMatrix.Reset();
			_suppMatrix.Reset();
			var drawable = PhotoView.Drawable;

			if (drawable != null && drawable.IntrinsicWidth > 0 && drawable.IntrinsicHeight > 0 && PhotoView.Width > 0 && PhotoView.Height > 0)
			{
				var scale = Math.Min((float)PhotoView.Width / drawable.IntrinsicWidth, (float)PhotoView.Height / drawable.IntrinsicHeight);
				_baseMatrix.PostScale(scale, scale);
				_baseMatrix.PostTranslate((PhotoView.Width - drawable.IntrinsicWidth * scale) / 2, (PhotoView.Height - drawable.IntrinsicHeight * scale) / 2);
			}

			PhotoView.Invalidate();
		}

		private void CheckBoundsAndInvalidate()
		{
			var drawable = PhotoView.Drawable;

			if (drawable != null)
			{
				var rect = new RectF(0, 0, drawable.IntrinsicWidth, drawable.IntrinsicHeight);
				DisplayMatrix.MapRect(rect);
				_suppMatrix.PostTranslate(Shift(rect.Left, rect.Right, PhotoView.Width), Shift(rect.Top, rect.Bottom, PhotoView.Height));
			}

			PhotoView.Invalidate();
		}

		/// <summary>
		/// How far the image's edges (start, end) must move to cover the view, or to be centred when smaller.
		/// </summary>
		private static float Shift(float start, float end, int viewSize)
		{
			if (end - start <= viewSize)
			{
				return (viewSize - (end - start)) / 2 - start;
			}

			if (start > 0)
			{
				return -start;
			}

			return end < viewSize ? viewSize - end : 0;
		}
	}
}
