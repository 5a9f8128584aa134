using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Widget;

namespace XamarinAndroidPhotoViewer
{
	/// <summary>
	/// An image view that its attacher lets the user zoom and move. It keeps an offscreen copy of the image
	/// with the zones (Paths) drawn over it while ShowZones is on, and draws that copy through the attacher's
	/// display matrix.
	/// </summary>
	public class PhotoView : ImageView
	{
		private readonly BasePhotoViewAttacher _attacher;
		private Bitmap _offscreenBitmap;
		private Path _paintedPath;

		public PhotoView(Context context, IAttributeSet attr, int defStyle) : base(context, attr, defStyle)
		{
			_attacher = CreatePhotoViewAttacher(this);
			_attacher.Update();
		}

		public virtual Paint Paint { get; set; }
		public virtual Paint BitmapPaint { get; set; }
		public virtual Paint PrivacyPaint { get; set; }
		public virtual Color ZoneColor { get; set; }
		public virtual bool CanPaint { get; set; }
		public virtual bool CanZoom { get; set; }
		public virtual bool ShowZones { get; set; }
		public virtual IList<Path> Paths { get; set; }

		/// <summary>
		/// The zoom over the image fitted to the view: 1 when fitted.
		/// </summary>
		public float Scale => _attacher.Scale;

		protected virtual BasePhotoViewAttacher CreatePhotoViewAttacher(PhotoView photoView)
		{
			return new BasePhotoViewAttacher(photoView);
		}

		/// <summary>
		/// Runs after a new image is set, once the attacher has fitted it.
		/// </summary>
		protected virtual void DoBeforeRaisingImageUpdate()
		{
			UpdateOffscreenBitmapContent();
		}

		public override void SetImageDrawable(Drawable drawable)
		{
			base.SetImageDrawable(drawable);

			if (drawable == null)
			{
				_offscreenBitmap = null;
			}

			_attacher?.Update();
			DoBeforeRaisingImageUpdate();
		}

		/// <summary>
		/// Shows the zone the user is painting (null when done), outlined with Paint.
		/// </summary>
		internal void ShowPaintedPath(Path path)
		{
			_paintedPath = path;
			UpdateOffscreenBitmapContent();
		}

		/// <summary>
		/// Redraws the offscreen copy: the image, then each zone with PrivacyPaint while ShowZones is on.
		/// Only a bitmap image has a copy.
		/// </summary>
		protected void UpdateOffscreenBitmapContent()
		{
			var image = (Drawable as BitmapDrawable)?.Bitmap;

			if (image == null)
			{
				_offscreenBitmap = null;
				Invalidate();
				return;
			}

			if (_offscreenBitmap == null || _offscreenBitmap.Width != image.Width || _offscreenBitmap.Height != image.Height)
			{
				_offscreenBitmap = Bitmap.CreateBitmap(image.Width, image.Height, Bitmap.Config.Argb8888);
			}

			_offscreenBitmap.EraseColor(Color.Transparent);
			var canvas = new Canvas(_offscreenBitmap);
			canvas.DrawBitmap(image, new Matrix(), BitmapPaint);

			if (ShowZones && Paths != null)
			{
				foreach (var path in Paths)
				{
					canvas.DrawPath(path, PrivacyPaint);
				}
			}

			if (_paintedPath != null)
			{
				canvas.DrawPath(_paintedPath, Paint);
			}

			Invalidate();
		}

		protected override void OnDraw(Canvas canvas)
		{
			if (_offscreenBitmap != null)
			{
				canvas.DrawBitmap(_offscreenBitmap, _attacher.DisplayMatrix, BitmapPaint);
			}
		}

		protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged(w, h, oldw, oldh);
			_attacher.Update();
		}
	}
}
