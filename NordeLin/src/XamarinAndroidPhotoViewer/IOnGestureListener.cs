namespace XamarinAndroidPhotoViewer
{
	/// <summary>
	/// Gesture listener interface.
	/// </summary>
	public interface IOnGestureListener
	{
		/// <summary>
		/// Called when an item has been dragged far enough to trigger a move. This is called every time
		/// an item is shifted, and not at the end of a "drop" event. 
		/// </summary>
		void OnDrag(float dx, float dy);

		/// <summary>
		/// startX and startY give where the fling began. velocityX and velocityY give its speed
		/// along each axis, with the sign giving direction.
		/// </summary>
		void OnFling(float startX, float startY, float velocityX, float velocityY);

		/// <summary>
		/// Called on scale
		/// </summary>
		/// <param name="scaleFactor">Scale factor.</param>
		/// <param name="focusX">Focus x.</param>
		/// <param name="focusY">Focus y.</param>
		void OnScale(float scaleFactor, float focusX, float focusY);
	}
}
