using Android.Views;

namespace XamarinAndroidPhotoViewer
{
	/// <summary>
	/// Interface providing gesture detecting facility.
	/// There are two gestures supported: scalling and dragging.
	/// </summary>
	public interface IGestureDetector
	{
		/// <summary>
		/// Handles touch event
		/// </summary>
		/// <param name="ev">Android touch event</param>
		/// <param name="canZoomAndDraw">Optional flag that tells gesture detector that image is already scaled and can be moved</param>
		/// <returns>true if event was consumed, false otherwise</returns>
		bool OnTouchEvent (MotionEvent ev, bool canZoomAndDraw = false);
		/// <summary>
		/// Returns whether the user is still scaling.
		/// </summary>
		/// <returns></returns>
		bool IsScaling ();

		/// <summary>
		/// Sets the on gesture listener.
		/// </summary>
		/// <param name="listener">Listener.</param>
		void SetOnGestureListener (IOnGestureListener listener);
	}
}
